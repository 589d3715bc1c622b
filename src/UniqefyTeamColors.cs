using System.Collections.Generic;

/// <summary>
/// Gives every team of a match its own palette: a team takes its first member's colour, and one
/// whose colour another team already has takes the lowest colour nobody has.
/// </summary>
public class UniqefyTeamColors
{
    public UniqefyTeamColors(OldMatch match)
    {
        var teamColours = new Dictionary<int, int>();
        var used = new HashSet<int>();
        foreach (PlayerInfo p in match.Players)
        {
            if (!teamColours.ContainsKey(p.TeamNum))
            {
                int colour = p.Appearance.Colour;
                if (used.Contains(colour))
                {
                    colour = 0;
                    while (used.Contains(colour))
                    {
                        colour++;
                    }
                }
                used.Add(colour);
                teamColours[p.TeamNum] = colour;
            }
            p.Appearance.Colour = teamColours[p.TeamNum];
        }
    }
}
