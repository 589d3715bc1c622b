using UnityEngine;

public static class DirectionTools
{
    /// <summary>
    /// The unit step of a direction: Up is (0, 1), Right is (1, 0).
    /// </summary>
    public static Coord DirToCoord(this Direction dir)
    {
        switch (dir)
        {
            case Direction.Up:
                return new Coord(0, 1);
            case Direction.Down:
                return new Coord(0, -1);
            case Direction.Left:
                return new Coord(-1, 0);
            default:
                return new Coord(1, 0);
        }
    }

    /// <summary>
    /// The direction a step points along; for a longer step, its longer axis.
    /// </summary>
    public static Direction CoordToDir(this Coord c)
    {
        if (Mathf.Abs(c.x) > Mathf.Abs(c.y))
        {
            return c.x > 0 ? Direction.Right : Direction.Left;
        }
        return c.y > 0 ? Direction.Up : Direction.Down;
    }

    public static Direction Reverse(this Direction dir)
    {
        switch (dir)
        {
            case Direction.Up:
                return Direction.Down;
            case Direction.Down:
                return Direction.Up;
            case Direction.Left:
                return Direction.Right;
            default:
                return Direction.Left;
        }
    }

    public static LeftRight Reverse(this LeftRight lr)
    {
        return lr == LeftRight.Left ? LeftRight.Right : LeftRight.Left;
    }

    public static Direction LeftRightToDirection(this LeftRight lr)
    {
        return lr == LeftRight.Left ? Direction.Left : Direction.Right;
    }

    /// <summary>
    /// Swaps Left and Right when reverse is true; Up and Down stay.
    /// </summary>
    public static Direction ReverseX(this Direction dir, bool reverse)
    {
        if (reverse && (dir == Direction.Left || dir == Direction.Right))
        {
            return dir.Reverse();
        }
        return dir;
    }

    /// <summary>
    /// The rotation about z that turns something facing Right to face dir.
    /// </summary>
    public static Quaternion RotationFromDirection(this Direction dir)
    {
        switch (dir)
        {
            case Direction.Up:
                return Quaternion.Euler(0, 0, 90);
            case Direction.Down:
                return Quaternion.Euler(0, 0, -90);
            case Direction.Left:
                return Quaternion.Euler(0, 0, 180);
            default:
                return Quaternion.identity;
        }
    }
}
