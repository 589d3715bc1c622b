using UnityEngine;

/// <summary>
/// A serializable int and bool pair.
/// </summary>
[System.Serializable]
public class IntAndBool
{
    public int I;
    public bool B;

}
