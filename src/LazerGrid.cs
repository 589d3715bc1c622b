/*
 * Keeps per-scene laser bookkeeping: placed laser blocks listed by row (y) and by team, the set of
 * active lasers, and a map from grid cells to the beams crossing them, which AddBeamToGrid fills.
 * Init must run first; it sets Instance, sizes the row arrays from the mega volume's height and
 * makes one list per team. Turning a laser on or off normally calls Changed. Changed clears the
 * beam map, clears every active laser, recomputes each target and then calls SetLren on each.
 */
using System.Collections.Generic;
using UnityEngine;

public class LazerGrid : MonoBehaviour
{
    public static LazerGrid Instance;

    [System.NonSerialized]
    public List<Lazer>[] Beamlanes;
    public List<Block>[] LazerBlocklanes;
    /// <summary>
    /// Only teams present at Init get a list, so a block with any other team number throws
    /// KeyNotFoundException here.
    /// </summary>
    public Dictionary<int, List<Block>> TeamsLazers;
    List<Lazer> Lazers = new List<Lazer>();
    Dictionary<Coord, List<Lazer>> beamGrid = new Dictionary<Coord, List<Lazer>>();

    public void Init()
    {
        Instance = this;
        SetupLazerLanes();
    }

    void SetupLazerLanes()
    {
        int numoflanes = ArenaRefs.Instance._VolumesManager.GetMegaVolume().Size.y;

        Beamlanes = new List<Lazer>[numoflanes];
        LazerBlocklanes = new List<Block>[numoflanes];

        for (int i = 0; i < numoflanes; i++)
        {
            Beamlanes[i] = new List<Lazer>();
            LazerBlocklanes[i] = new List<Block>();
        }

        TeamsLazers = new Dictionary<int, List<Block>>();
        foreach(int teamnum in Refs.Ref.Teams.Teams.Keys)
        {
            TeamsLazers[teamnum] = new List<Block>();
        }
    }

    /// <summary>
    /// The Contains checks make repeat calls harmless and keep duplicates out of the lists.
    /// </summary>
    public void LazerPlaced(Block lazablok)
    {
        if (!LazerBlocklanes[lazablok.Position.y].Contains(lazablok))
            LazerBlocklanes[lazablok.Position.y].Add(lazablok);

        if (!TeamsLazers[lazablok.TeamNum].Contains(lazablok))
            TeamsLazers[lazablok.TeamNum].Add(lazablok);
    }

    public void LazerUnplaced(Block lazablok)
    {
        if (LazerBlocklanes[lazablok.Position.y].Contains(lazablok))
            LazerBlocklanes[lazablok.Position.y].Remove(lazablok);

        if (TeamsLazers[lazablok.TeamNum].Contains(lazablok))
            TeamsLazers[lazablok.TeamNum].Remove(lazablok);
    }

    /// <summary>
    /// Passing withholdchange lets a caller switch several lasers and then call Changed once, since
    /// each Changed pass reprocesses every active laser.
    /// </summary>
    public void LazeOn(Lazer lazer, bool withholdchange = false)
    {
        if (!Lazers.Contains(lazer))
            Lazers.Add(lazer);
        if (!withholdchange)
            Changed();
        if (!Beamlanes[lazer.block.Position.y].Contains(lazer))
            Beamlanes[lazer.block.Position.y].Add(lazer);        
    }

    public void LazeOff(Lazer lazer, bool withholdchange = false)
    {
        if (Lazers.Contains(lazer))
            Lazers.Remove(lazer);
        if (!withholdchange)
            Changed();
        // The null checks come after removal from Lazers and the refresh, so a laser with no block
        // still leaves the active set; only the lane step is skipped.
        if (lazer == null || lazer.block == null)
            return;
        if (Beamlanes[lazer.block.Position.y].Contains(lazer))
            Beamlanes[lazer.block.Position.y].Remove(lazer);
    }

    /// <summary>
    /// Clears the beam map and every laser's data before recomputing any target. It calls SetLren
    /// only after all targets are computed.
    /// </summary>
    public void Changed()
    {
        beamGrid.Clear();
       
        ResetLazerInfo();
        SimpleLazerCalculations();
        SetLrens();
    }

    /// <summary>
    /// Creates a cell's list on first use and never lists the same laser twice in one cell.
    /// </summary>
    public void AddBeamToGrid(Coord here, Lazer me)
    {
        if (beamGrid.ContainsKey(here))
        {
            if (!beamGrid[here].Contains(me))
                beamGrid[here].Add(me);
            return;
        }
        beamGrid[here] = new List<Lazer> { me };
    }
    /// <summary>
    /// Returns the stored list itself, not a copy, or null for an empty cell.
    /// </summary>
    public List<Lazer> GetBeamsHere(Coord here)
    {
        if (beamGrid.ContainsKey(here))
            return beamGrid[here];
        return null;
    }

    public bool IsAnyBeamHere(Coord here)
    {
        return beamGrid.ContainsKey(here);
    }

    /// <summary>
    /// True if any beam in the cell belongs to the given team.
    /// </summary>
    public bool IsMyBeamHere(Coord here, int teamnum)
    {
        if (beamGrid.ContainsKey(here))
        {
            foreach (Lazer laz in beamGrid[here])
            {
                if (laz.block.TeamNum == teamnum)
                    return true;
            }
        }
        return false;
    }

    public bool IsEnemyBeamHere(Coord here, int teamnum)
    {
        if (beamGrid.ContainsKey(here))
        {
            foreach (Lazer laz in beamGrid[here])
            {
                if (laz.block.TeamNum != teamnum)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Matches on player number, not team. It returns the first beam in the cell fired by a
    /// different player, or null.
    /// </summary>
    public Lazer GetEnemyBeamHere(Coord here, int playernum)
    {
        if (beamGrid.ContainsKey(here))
        {
            foreach (Lazer laz in beamGrid[here])
            {
                if (laz.block.PlayerNum != playernum)
                    return laz;
            }
        }
        return null;
    }

    void SimpleLazerCalculations()
    {
        foreach (Lazer lazer in Lazers)
        {
            lazer.CalculateTarget();
        }
    }

    void ResetLazerInfo()
    {
        foreach (Lazer lazer in Lazers)
            lazer.Clear();
    }

    void SetLrens()
    {
        foreach (Lazer lazer in Lazers)
        {
            lazer.SetLren();
        }
    }
}
