/*
 * Signature returning the neighbours of pos with their costs, given the previous position lastpos.
 */
using System.Collections.Generic;

public delegate List<PositionAndCost> GetNeighboursForAStar(Coord pos, Coord lastpos);
