/*
 * Gives the stereo pan for a team's sound: -0.75 for the left side, and 0.75 for the right side or
 * an unknown team.
 */
using UnityEngine;

public static class SFXPanDecider
{
    public static float GetPanByTeam(int teamnum)
    {
        if (!Refs.Ref.Teams.Teams.ContainsKey(teamnum))
            return .75f;
        else
            return GetPanValue(Refs.Ref.Teams.Teams[teamnum].LeftOrRight);
    }
    public static float GetPanValue(LeftRight lr)
    {
        return lr == LeftRight.Left ? -0.75f : 0.75f;
    }

}
