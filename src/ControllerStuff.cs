/*
 * Enums for bound controls, control schemes, control preference keys and their value types, what
 * is being controlled, and characters.
 */
using UnityEngine;

public enum BoundControls
{
    Up, Down, Right, Left, Action, Hold,
    /// <summary>
    /// The second set follows Hold, so Up2 is 6 and Left2 is 9.
    /// </summary>
    Up2, Down2, Right2, Left2
}

public enum ControlSchemes
{
    Classic5Button, Advanced5Button, SixButton, NineButton, Pokemon, Analog, EightButton, FreeMove
}

public enum ControlPrefs
{
    MoveTime, TurnTime, GamePadMoveThreshold, GamePadTurnThreshold, GamePadTriggerThreshold, TouchTurnThreshold, TouchMoveThreshold, FreeTurnThreshGamepad,
    FreeMinMoveGamePad, FreeMaxMoveGamePad, FreeTurnThreshTouch, FreeMinMoveTouch, FreeMaxMoveTouch, UseGamePads, DontTurnOnMove, InvertHold, QuickRotate, StopOnReverse,
    InvisibleOriginDragSpeed, FreemoveCardinality, InvisibleStickOrtho, ScreenShake
}

public enum ControlPrefsType
{
    /// <summary>
    /// The three value types a control preference can have: float, bool or int.
    /// </summary>
    CPfloat, CPbool, CPint
}

public enum ControllingWhat
{
    Character, Menu, Nothing
}

public enum Characters
{
    LazerGrrl, RoboTron, Ninjama, KingDog, Sally, Pig
}
