/*
 * Prices grid cells for one AI-controlled player's route search. GetNeighbours takes the four Von
 * Neumann neighbours and keeps only the cells that GetTraversalDifficulty gives a cost; null means
 * the cell cannot be entered. That cost check runs in a fixed order: team exclusion zones, map
 * volumes, occupants in the solids grid, laser beams, then the empty-cell cost. AddTurnCost prices
 * a change of direction between two consecutive steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathFinder  {

    private AIController controller;

    public PathFinder(AIController controller) {
        this.controller = controller;
    }


    /// <summary>
    /// Cells with no cost are left out, so a cell blocked on all four sides yields an empty list.
    /// </summary>
    internal List<PositionAndCost> GetNeighbours(Coord position, Coord lastPos) {
        List<PositionAndCost> list = new List<PositionAndCost>();

        foreach (Coord nextpos in position.VonNeumann()) {
            var diff = GetTraversalDifficulty(nextpos);
            if (diff.HasValue) { list.Add(new PositionAndCost(nextpos, diff.Value)); }
        }

        return list;
    }


    /// <summary>
    /// The occupant check returns before beams are read, so a block standing in a beam is costed as
    /// a block, not as a beam.
    /// </summary>
    private float? GetTraversalDifficulty(Coord here) {
        if (ArenaRefs.Instance.ExZoneMan.AmIExcludedFromHere(here, controller._Player.Pinfo.TeamNum)) {
            return null;
        }
        if (!ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes(here)) {
            return null;
        }

        //first check for an occupant (a block, or player)
        if (Refs.Ref._SolidsGrid.IsSomethingHere(here)) {
            // An enemy player's cell takes its cost from the controller's own calculator; any
            // occupant that is neither an enemy player nor one of this player's blocks is
            // impassable.
            if (Refs.Ref._SolidsGrid.IsEnemyPlayerHere(here, controller._Player.Pinfo.PlayerNum)) {
                return controller._OtherPlayerTraversalCostCalc.GetOtherPlayerTraversalCost(here);
            }
            if (Refs.Ref._SolidsGrid.IsOneOfMyBlocksHere(here, controller._Player.Pinfo.PlayerNum)) {
                return Constants.TraversalCostMyBlock;
            }
            return null;
        }

        List<Lazer> beams = LazerGrid.Instance.GetBeamsHere(here);
        if (beams != null) {
            return GetTraversalDifficultyOfLazerBeams(beams);
        }


        //just an empty space
        return Constants.TraversalCostEmpty;
    }

    /// <summary>
    /// One enemy-owned beam makes the enemy costs apply to the whole cell, and any TwoSuper beam
    /// then picks the MEGA cost; e.g. an own normal beam plus an enemy TwoSuper beam gives
    /// TraversalCostEnemyMEGALazer.
    /// </summary>
    private float GetTraversalDifficultyOfLazerBeams(List<Lazer> beams) {
        bool beamIsEnemys = false;
        foreach (var item in beams) {
            if (item.block.PlayerNum != controller._Player.Pinfo.PlayerNum) {
                beamIsEnemys = true;
            }
        }

        if (beamIsEnemys) {
            foreach (var item in beams) {
                if (item._DamageType == DamageType.TwoSuper) {
                    return Constants.TraversalCostEnemyMEGALazer;
                }
            }
            return Constants.TraversalCostEnemyLazer;
        } else {
            foreach (var item in beams) {
                if (item._DamageType == DamageType.TwoSuper) {
                    return Constants.TraversalCostMyMEGALazer;
                }
            }
            return Constants.TraversalCostMyLazer;
        }
    }


    /// <summary>
    /// Compares the step LastPos to position with the step position to nextpos; e.g. east then
    /// north adds TraversalCostAdditionTurn, east then east adds 0.
    /// </summary>
    private float AddTurnCost(Coord nextpos, Coord position, Coord LastPos) {
        Direction objDir = DirectionTools.CoordToDir(position - LastPos);
        Direction nextDir = DirectionTools.CoordToDir(nextpos - position);

        if (objDir != nextDir) {
            return Constants.TraversalCostAdditionTurn;
        } else {
            return 0f;
        }
    }
}
