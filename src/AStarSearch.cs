using System.Collections.Generic;

public static class AStarSearch
{
    /// <summary>
    /// The cheapest path from start to goal, both included, or null when there is none. Where a
    /// success check is given it is asked of every node taken after the start, and the search ends
    /// with the path to the first node it accepts; so an unreachable goal (Coord.Null) searches
    /// until the check says true or no node is left.
    /// </summary>
    public static List<Coord> GetPathFromTo(Coord start, Coord goal, GetNeighboursForAStar neighbours, GetHeuristic heuristic, CustomSucessCheck CustomSucessCheck = null)
    {
        var open = new PriorityQueue<AStarNode, (float, int)>();
        var cost = new Dictionary<Coord, float> { { start, 0 } };
        var closed = new HashSet<Coord>();
        int order = 0;
        open.Enqueue(new AStarNode(start, new List<Coord>()), (heuristic(start, goal), order++));

        while (open.TryDequeue(out AStarNode node, out _))
        {
            if (!closed.Add(node.position))
            {
                continue;
            }

            if (node.position == goal || (CustomSucessCheck != null && node.position != start && CustomSucessCheck(node)))
            {
                var path = new List<Coord>(node.whereIcamefrom);
                path.Add(node.position);
                return path;
            }

            Coord last = node.whereIcamefrom.Count > 0 ? node.whereIcamefrom[node.whereIcamefrom.Count - 1] : Coord.Null;
            foreach (PositionAndCost next in neighbours(node.position, last))
            {
                float g = cost[node.position] + next.Cost;
                if (closed.Contains(next.Position) || (cost.TryGetValue(next.Position, out float known) && known <= g))
                {
                    continue;
                }
                cost[next.Position] = g;
                var came = new List<Coord>(node.whereIcamefrom);
                came.Add(node.position);
                open.Enqueue(new AStarNode(next.Position, came), (g + heuristic(next.Position, goal), order++));
            }
        }
        return null;
    }

    public static float ManhattanHeuristic(Coord pos, Coord goal)
    {
        return CoordTools.ManhattanDistance(pos, goal);
    }
}
