/*
 * Enum with two BigLaserRole values, Muzzle and Barrel; Muzzle is zero.
 */
using UnityEngine;

public enum BigLaserRole
{
    Muzzle,
    Barrel,
}
