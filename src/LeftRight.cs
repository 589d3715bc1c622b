/*
 * Two sides, Left and Right; Left is zero and so the default.
 */
using UnityEngine;

public enum LeftRight
{
    Left, Right
}
