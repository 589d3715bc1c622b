/*
 * Enum with three values, Game, Lobby and Editor; Game is zero.
 */
using UnityEngine;

public enum PurposeForLoadMap
{
    Game, Lobby, Editor
}
