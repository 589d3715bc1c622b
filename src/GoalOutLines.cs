/*
 * Ten goal outline kinds; MoveTo is zero and is the default value.
 */
using UnityEngine;

public enum GoalOutLines
{
    MoveTo,
    PlaceBlocks,
    Shop,
    Bank,
    Income,
    ReactorShop,
    GreenThing,
    WallShop,
    WallPlace,
    ThreeBlock
}
