/*
 * Three choices, Dont, Before and After; Dont is zero and the default.
 */
using UnityEngine;

public enum TakeBankPath
{
    Dont, Before, After
}
