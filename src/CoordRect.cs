using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A rectangle of cells: Position is its lowest cell, Size how many cells it spans.
/// </summary>
[Serializable]
public struct CoordRect
{
    public Coord Position;
    public Coord Size;

    public static readonly CoordRect Zero = new CoordRect(Coord.Zero, Coord.Zero);

    public CoordRect(Coord position, Coord size)
    {
        Position = position;
        Size = size;
    }

    /// <summary>
    /// The cells that a transform covers, from its centre and localScale.
    /// </summary>
    public CoordRect(Transform t)
    {
        Size = new Coord(Mathf.RoundToInt(t.localScale.x), Mathf.RoundToInt(t.localScale.y));
        Position = new Coord(Mathf.RoundToInt(t.position.x - (Size.x - 1) / 2f), Mathf.RoundToInt(t.position.y - (Size.y - 1) / 2f));
    }

    public int XMin { get { return Position.x; } }
    public int YMin { get { return Position.y; } }
    public int XMax { get { return Position.x + Size.x - 1; } }
    public int YMax { get { return Position.y + Size.y - 1; } }
    public Coord MinCorner { get { return Position; } }
    public Coord MaxCorner { get { return new Coord(XMax, YMax); } }
    public Coord TopLeftCorner { get { return new Coord(XMin, YMax); } }
    public Coord BottomRight { get { return new Coord(XMax, YMin); } }

    /// <summary>
    /// The smallest rectangle that holds every one of the cells.
    /// </summary>
    public static CoordRect BoundsFromMany(IEnumerable<Coord> cells)
    {
        List<Coord> all = cells.ToList();
        var min = new Coord(all.Min(c => c.x), all.Min(c => c.y));
        var max = new Coord(all.Max(c => c.x), all.Max(c => c.y));
        return new CoordRect(min, max - min + new Coord(1, 1));
    }

    /// <summary>
    /// The smallest rectangle that holds every one of the rectangles.
    /// </summary>
    public static CoordRect BoundsFromMany(IEnumerable<CoordRect> rects)
    {
        return BoundsFromMany(rects.SelectMany(r => new[] { r.MinCorner, r.MaxCorner }));
    }

    public static bool operator ==(CoordRect a, CoordRect b)
    {
        return a.Position == b.Position && a.Size == b.Size;
    }

    public static bool operator !=(CoordRect a, CoordRect b)
    {
        return !(a == b);
    }

    public override bool Equals(object obj)
    {
        return obj is CoordRect r && this == r;
    }

    public override int GetHashCode()
    {
        return Position.GetHashCode() * 31 + Size.GetHashCode();
    }

    public bool Contains(Coord c)
    {
        return c.x >= XMin && c.x <= XMax && c.y >= YMin && c.y <= YMax;
    }

    public bool Contains(Vector3 v)
    {
        return Contains(new Coord(v));
    }

    /// <summary>
    /// A rectangle grown by amount on every side (shrunk where amount is negative).
    /// </summary>
    public CoordRect ExpandContract(Coord amount)
    {
        return new CoordRect(Position - amount, Size + amount * 2);
    }

    /// <summary>
    /// The four corners of the rectangle's outer edge, in order round it.
    /// </summary>
    public Vector3[] GetCornersVec3()
    {
        return new[]
        {
            new Vector3(XMin - 0.5f, YMin - 0.5f),
            new Vector3(XMin - 0.5f, YMax + 0.5f),
            new Vector3(XMax + 0.5f, YMax + 0.5f),
            new Vector3(XMax + 0.5f, YMin - 0.5f)
        };
    }

    /// <summary>
    /// Reflects the rectangle across the column m, in place; it keeps its size.
    /// </summary>
    public void MirrorX(int m)
    {
        Position.x = m + (m - XMax);
    }

    public Vector3 Centre()
    {
        return Centre(0);
    }

    public Vector3 Centre(float z)
    {
        return new Vector3(Position.x + (Size.x - 1) / 2f, Position.y + (Size.y - 1) / 2f, z);
    }

    public List<Coord> ListAllCoords()
    {
        var cells = new List<Coord>();
        for (int x = XMin; x <= XMax; x++)
            for (int y = YMin; y <= YMax; y++)
                cells.Add(new Coord(x, y));
        return cells;
    }

    /// <summary>
    /// Puts the transform over the rectangle: centred on it and scaled to its size.
    /// </summary>
    public void SetTransFormToThis(Transform t)
    {
        t.position = Centre(t.position.z);
        t.localScale = new Vector3(Size.x, Size.y, t.localScale.z);
    }

    public override string ToString()
    {
        return Position + " size " + Size;
    }
}
