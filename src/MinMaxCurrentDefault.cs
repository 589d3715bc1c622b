/*
 * Holds a float setting's range, current value and default, without checking that Current or
 * Default lie between Min and Max.
 */
using UnityEngine;

public class MinMaxCurrentDefault {

    public float Min;
    public float Max;
    public float Current;
    public float Default;

    public MinMaxCurrentDefault(float Min, float Max, float Current, float Default)
    {
        this.Min = Min;
        this.Max = Max;
        this.Current = Current;
        this.Default = Default;
    }
}
