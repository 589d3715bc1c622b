/*
 * Pairs a boolean setting's current value with its default; the constructor only stores both.
 */
using UnityEngine;

public class CurrentDefaultBool
{
    public bool Current;
    public bool Default;

    public CurrentDefaultBool(bool current, bool defaultval)
    {
        Current = current;
        Default = defaultval;
    }

}
