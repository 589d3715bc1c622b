using UnityEngine;

/// <summary>
/// A serializable int and float pair.
/// </summary>
[System.Serializable]
public class IntAndFloat
{
    public int I;
    public float F;
}
