/*
 * Tracks the arena's bases keyed by Data.O. It initialises each base with its team's energy grid
 * and colour, and tells the teams when every base of a team is dead.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseManager : MonoBehaviour
{
    public void AddBase(Infrastructure newbase)
    {
        // A base with an O already present replaces the earlier one.
        Bases[newbase.Data.O] = newbase;
    }

    public void IntialiseAllBases()
    {
        foreach (Infrastructure thebase in Bases.Values)
        {
            ArenaRefs.Instance.TinfraMan.CreateEnergyGridAndTeamForBaseOrBlocks(thebase.Data.T);
            thebase.Initialise(GetBaseColor(thebase), false);
        }
    }

    ColourPalette GetBaseColor(Infrastructure thebase)
    {
        return GetTeamColorInGame(thebase.Data.T);
    }

    public static ColourPalette GetTeamColorInGame(int teamnum)
    {
        return Refs.Ref._playerColours.GetPalette(Refs.Ref.Teams.Teams[teamnum].Color);
    }

    public Infrastructure GetABaseOfThisTeam(int teamnum)
    {
        foreach (Infrastructure thebase in Bases.Values)
        {
            if (thebase.Data.T == teamnum) { return thebase; }
        }
        return null;
    }

    public void BaseDied(Infrastructure deadbase)
    {
        int tnum = deadbase.Data.T;
        foreach (Infrastructure theseconedBase in Bases.Values)
        {
            if (theseconedBase.Data.T == tnum)
            {
                // Any living base of the same team ends the check, so only the last death notifies
                // the teams; if deadbase is registered, it must already report Dead.
                if (!theseconedBase.Dead) { return; }
            }
        }
        Refs.Ref.Teams.AllThisTeamsBasesAreDead(tnum);
    }

    Dictionary<int, Infrastructure> Bases = new Dictionary<int, Infrastructure>();
}
