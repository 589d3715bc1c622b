using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A cell of the grid. Copied by value; Null lies far from any real cell.
/// </summary>
[Serializable]
public struct Coord
{
    public int x, y;

    public static readonly Coord Zero = new Coord(0, 0);
    public static readonly Coord Null = new Coord(-99999, -99999);

    public Coord(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    /// <summary>
    /// The cell that holds the point: x and y rounded to the nearest whole number.
    /// </summary>
    public Coord(Vector3 pos)
    {
        x = Mathf.RoundToInt(pos.x);
        y = Mathf.RoundToInt(pos.y);
    }

    /// <summary>
    /// A random cell within the bounds, both ends included.
    /// </summary>
    public Coord(int minX, int maxX, int minY, int maxY)
    {
        x = UnityEngine.Random.Range(minX, maxX + 1);
        y = UnityEngine.Random.Range(minY, maxY + 1);
    }

    public static Coord operator +(Coord a, Coord b)
    {
        return new Coord(a.x + b.x, a.y + b.y);
    }

    public static Coord operator -(Coord a, Coord b)
    {
        return new Coord(a.x - b.x, a.y - b.y);
    }

    public static Coord operator *(Coord a, int m)
    {
        return new Coord(a.x * m, a.y * m);
    }

    public static bool operator ==(Coord a, Coord b)
    {
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(Coord a, Coord b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        return obj is Coord c && this == c;
    }

    public override int GetHashCode()
    {
        return x * 73856093 ^ y * 19349663;
    }

    public Vector3 ToVec3()
    {
        return new Vector3(x, y, 0);
    }

    public Vector3 ToVec3(float z)
    {
        return new Vector3(x, y, z);
    }

    /// <summary>
    /// The four cells that share an edge with this one.
    /// </summary>
    public List<Coord> VonNeumann()
    {
        return new List<Coord> { new Coord(x, y + 1), new Coord(x, y - 1), new Coord(x - 1, y), new Coord(x + 1, y) };
    }

    /// <summary>
    /// Distance from the origin in steps along the grid.
    /// </summary>
    public int ManhattanDist()
    {
        return Math.Abs(x) + Math.Abs(y);
    }

    /// <summary>
    /// Reflects x across the column m, in place: x becomes 2m - x.
    /// </summary>
    public void MirrorX(int m)
    {
        x = m + (m - x);
    }

    public void MirrorY(int m)
    {
        y = m + (m - y);
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ")";
    }
}
