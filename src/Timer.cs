/*
 * Enums for stings, rematch ready states, portal destinations and lazer situations, each starting
 * at zero.
 */
using UnityEngine;

public enum Stings
{
    Victory, Defeat, FoundMatch
}

public enum RematchReadyState
{
    Ready, Gone
}

public enum PortalDestinations
{
    InternetMatch, LocalMatch, Scene, Tutorial
}

public enum LazerSituation
{
    None, Friendly, Enemy, both
}
