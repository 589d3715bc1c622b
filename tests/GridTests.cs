/*
 * Checks the grid helpers directly: A* on a 5 by 5 board with a wall, mirroring of cells,
 * rectangles and map data, rectangle containment and resizing, and a serialize round trip of a
 * built-in map. OpenCells is the neighbour function given to the search; it keeps the von Neumann
 * neighbours that lie on the board and off the wall, each at cost 1.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The grid rules the jobs rest on: path finding, mirroring, containment and the built-in maps.
/// </summary>
public class GridTests
{
    /// <summary>
    /// A wall on x = 2 from y 0 to 2 leaves rows 3 and 4 as the only way from the left side to the
    /// right.
    /// </summary>
    static readonly HashSet<Coord> wall = new HashSet<Coord> { new Coord(2, 0), new Coord(2, 1), new Coord(2, 2) };

    static List<PositionAndCost> OpenCells(Coord pos, Coord last)
    {
        return pos.VonNeumann().Where(c => c.x >= 0 && c.x <= 4 && c.y >= 0 && c.y <= 4 && !wall.Contains(c)).Select(c => new PositionAndCost(c, 1)).ToList();
    }

    [Fact]
    public void PathGoesRoundAWall()
    {
        List<Coord> path = AStarSearch.GetPathFromTo(new Coord(0, 0), new Coord(4, 0), OpenCells, AStarSearch.ManhattanHeuristic);

        Assert.Equal(new Coord(0, 0), path.First());
        Assert.Equal(new Coord(4, 0), path.Last());
        Assert.DoesNotContain(path, wall.Contains);
        // Going round takes 4 steps right, 3 up and 3 down, 10 moves in all, so 11 cells counting
        // both ends.
        Assert.Equal(11, path.Count);
        // Each neighbouring pair in the path must be exactly one step apart, so the path never
        // skips a cell.
        for (int i = 1; i < path.Count; i++)
            Assert.Equal(1, CoordTools.ManhattanDistance(path[i - 1], path[i]));
    }

    [Fact]
    public void UnreachableGoalEndsOnTheSuccessCheck()
    {
        var asked = new List<Coord>();
        // With Coord.Null as goal and a zero heuristic, only the success check can end the search,
        // here at (3, 3).
        List<Coord> path = AStarSearch.GetPathFromTo(new Coord(0, 0), Coord.Null, OpenCells, (a, b) => 0, node =>
        {
            asked.Add(node.position);
            return node.position == new Coord(3, 3);
        });

        // The start cell is never passed to the success check.
        Assert.DoesNotContain(new Coord(0, 0), asked);
        Assert.Equal(new Coord(3, 3), path.Last());
        Assert.Equal(new Coord(0, 0), path.First());
        // A check that never passes gives null rather than a partial path.
        Assert.Null(AStarSearch.GetPathFromTo(new Coord(0, 0), Coord.Null, OpenCells, (a, b) => 0, node => false));
    }

    [Fact]
    public void MirroringAcrossTheMiddleSwapsTheSides()
    {
        Coord spawn = new Coord(2, 5);
        // The expected cells show that mirroring maps x to 16 minus x, so 2 goes to 14.
        spawn.MirrorX(Constants.XMirrorPos);
        Assert.Equal(new Coord(14, 5), spawn);

        // The default arena's left exclusion zone mirrored is its right one, and the arena itself
        // mirrors onto itself.
        var left = new CoordRect(new Coord(-8, -4), new Coord(13, 19));
        // The second coord is a size: the zone covers x -8 to 4, which mirrors to 12 to 24, so
        // only the first corner moves.
        left.MirrorX(Constants.XMirrorPos);
        Assert.Equal(new CoordRect(new Coord(12, -4), new Coord(13, 19)), left);
        var arena = new CoordRect(new Coord(1, 0), new Coord(15, 11));
        arena.MirrorX(Constants.XMirrorPos);
        // Cells 1 to 15 map to 15 to 1, so the arena lands on itself.
        Assert.Equal(new CoordRect(new Coord(1, 0), new Coord(15, 11)), arena);

        // A mirrored map's spawn squares move with it.
        var map = new MapData();
        map.SpawnSquares.Add(new MapSpawnSquareData { P = new Coord(2, 5), T = 1 });
        map.MirrorAll();
        Assert.Equal(new Coord(14, 5), map.GetSpawnForThisTeam(1));
    }

    [Fact]
    public void RectanglesHoldTheirEdgesAndNoMore()
    {
        var rect = new CoordRect(new Coord(1, 0), new Coord(15, 11));
        Assert.True(rect.Contains(new Coord(1, 0)));
        Assert.True(rect.Contains(new Coord(15, 10)));
        Assert.False(rect.Contains(new Coord(16, 10)));
        Assert.False(rect.Contains(new Coord(0, 5)));
        // A point inside the last cell counts too, not only whole coordinates.
        Assert.True(rect.Contains(new Vector3(15.4f, 10.4f)));
        // 15 columns by 11 rows give 165 cells.
        Assert.Equal(15 * 11, rect.ListAllCoords().Count);
        // A negative amount shrinks from both sides: the corner moves in by 2 and each size drops
        // by 4, so 15 by 11 becomes 11 by 7.
        Assert.Equal(new CoordRect(new Coord(3, 2), new Coord(11, 7)), rect.ExpandContract(new Coord(-2, -2)));
        Assert.Equal(rect, CoordRect.BoundsFromMany(new[] { new Coord(15, 10), new Coord(1, 0), new Coord(7, 4) }));
    }

    [Fact]
    public void ABuiltInMapSurvivesTheRoundTrip()
    {
        MapData map = MapSerializer.DeSerializeMap(DefaultMapData.GetDefaultMap(DefaultMapType.ArenaWithWall));
        Assert.Equal(13, map.FuelNodes.Count);
        Assert.Equal(11, map.MapBlocks.Count);
        Assert.All(map.MapBlocks, b => Assert.Equal(Things.WeakWall, b.T));

        // Serializing and reading back must keep every node's and block's position, and every
        // block's type, in the same order.
        MapData again = MapSerializer.DeSerializeMap(MapSerializer.SerializeMap(map));
        Assert.Equal(map.FuelNodes.Select(n => n.GetPosition()), again.FuelNodes.Select(n => n.GetPosition()));
        Assert.Equal(map.MapBlocks.Select(b => b.GetPosition()), again.MapBlocks.Select(b => b.GetPosition()));
        Assert.Equal(map.MapBlocks.Select(b => b.T), again.MapBlocks.Select(b => b.T));
    }
}
