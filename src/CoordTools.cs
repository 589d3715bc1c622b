/*
 * Counts grid steps between cells: (1,2) to (4,0) is 3 + 2 = 5.
 */
using UnityEngine;

public static class CoordTools
{
    public static int ManhattanDistance(Coord a, Coord b)
    {
        return Mathf.Abs(a.x - b.x) + Mathf.Abs(a.y - b.y);
    }
}
