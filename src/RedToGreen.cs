using UnityEngine;

public static class RedToGreen
{
    /// <summary>
    /// 0 is red, 1 is green, through yellow.
    /// </summary>
    public static Color Go(float t)
    {
        t = Mathf.Clamp01(t);
        return new Color(Mathf.Min(1f, 2f * (1f - t)), Mathf.Min(1f, 2f * t), 0);
    }
}
