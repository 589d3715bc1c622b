using System;
using UnityEngine;

public static class Tools
{
    /// <summary>
    /// The vector with its z replaced.
    /// </summary>
    public static Vector3 ZofOther(this Vector3 v, float z)
    {
        return new Vector3(v.x, v.y, z);
    }

    /// <summary>
    /// The vector with the z of another.
    /// </summary>
    public static Vector3 ZofOther(this Vector3 v, Vector3 other)
    {
        return new Vector3(v.x, v.y, other.z);
    }

    /// <summary>
    /// The colour darkened by a fraction: 0 leaves it, 1 makes it black. Alpha stays.
    /// </summary>
    public static Color Darken(Color c, float howMuch)
    {
        float keep = Mathf.Clamp01(1f - howMuch);
        return new Color(c.r * keep, c.g * keep, c.b * keep, c.a);
    }

    public static Vector3 MultiplyVector3s(this Vector3 a, Vector3 b)
    {
        return Vector3.Scale(a, b);
    }

    /// <summary>
    /// The colour with its alpha replaced.
    /// </summary>
    public static Color colorfromalpha(this Color c, float alpha)
    {
        return new Color(c.r, c.g, c.b, alpha);
    }

    public static Vector3 Absolute(Vector3 v)
    {
        return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z));
    }

    /// <summary>
    /// A value that swings between 0 and magnitude over time, speed times a second.
    /// </summary>
    public static float Wobble(float magnitude, float speed)
    {
        return Mathf.PingPong(Time.time * speed, magnitude);
    }

    public static bool RandomBool()
    {
        return UnityEngine.Random.Range(0, 2) == 1;
    }

    /// <summary>
    /// Maps a point of the unit square onto the unit disc, so a stick's corner is no longer than
    /// its edge.
    /// </summary>
    public static Vector2 MapSquareToCircle(float x, float y)
    {
        return new Vector2(x * Mathf.Sqrt(1f - y * y / 2f), y * Mathf.Sqrt(1f - x * x / 2f));
    }

    /// <summary>
    /// The direction of a vector's longer axis.
    /// </summary>
    public static Direction WhichDirIsVec2Going(float x, float y)
    {
        if (Mathf.Abs(x) > Mathf.Abs(y))
        {
            return x > 0 ? Direction.Right : Direction.Left;
        }
        return y > 0 ? Direction.Up : Direction.Down;
    }

    /// <summary>
    /// Of the angles, in degrees, the one nearest the vector's angle.
    /// </summary>
    public static float SnapVecToAngle(Vector2 v, float[] angles)
    {
        float angle = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
        float best = angles[0];
        foreach (float a in angles)
        {
            if (Mathf.Abs(a - angle) < Mathf.Abs(best - angle))
            {
                best = a;
            }
        }
        return best;
    }

    public static Vector2 NormalVectorFromAngle(float degrees)
    {
        return new Vector2(Mathf.Cos(degrees * Mathf.Deg2Rad), Mathf.Sin(degrees * Mathf.Deg2Rad));
    }

    public static string[] EnumToStringArray(Type enumType)
    {
        return Enum.GetNames(enumType);
    }

    /// <summary>
    /// The text wrapped in a rich-text colour tag.
    /// </summary>
    public static string ColorAStringForUnityNUI(Color c, string text)
    {
        Color32 c32 = c;
        return "<color=#" + c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2") + ">" + text + "</color>";
    }

    public static string TruncateString(this string s, int maxLength)
    {
        return s == null || s.Length <= maxLength ? s : s.Substring(0, maxLength);
    }
}
