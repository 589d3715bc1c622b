using UnityEngine;

public static class SnapVec
{
    static readonly float[] EightAngles = { 0, 45, 90, 135, 180, -45, -90, -135, -180 };

    /// <summary>
    /// The stick's direction snapped to the nearest of the eight compass directions, as a unit
    /// vector.
    /// </summary>
    public static Vector2 SnapMoveDirection(Vector2 stick)
    {
        return Tools.NormalVectorFromAngle(Tools.SnapVecToAngle(stick, EightAngles));
    }
}
