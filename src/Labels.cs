/*
 * Language names and a two-value Orientation enum; English and Vertical are each zero.
 */
using UnityEngine;

public enum Languages
{
    English, Portuguese, Spanish, French, German
}

public enum Orientation
{
    Vertical, Horizontal
}
