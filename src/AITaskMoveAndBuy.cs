/*
 * Buys one block of a type. It walks to that type's shop square, turns to face one step in this
 * player's side direction, waits until the block is affordable, then takes it.
 */
using UnityEngine;

public class AITaskMoveAndBuy : AITask
{
    private Things tingtobuy;

    public AITaskMoveAndBuy(AIController controller, AITask parent, Things tingtobuy) : base(controller, parent)
    {
        this.tingtobuy = tingtobuy;
    }

    protected override void Activate()
    {
        AddTask(new AITaskMove(Controller, this, GetShopPosition(tingtobuy), false));
        // The turn target is the shop square plus one unit step in the direction made from this
        // player's left or right side.
        AddTask(new AITaskTurn(Controller, this, GetShopPosition(tingtobuy) +DirectionTools.DirToCoord(DirectionTools.LeftRightToDirection(Controller._Player.Pinfo.LeftOrRight))));
        AddTask(new AITaskWaitTillICanAffordThisBlock(Controller, this, tingtobuy));
        AddTask(new AITaskGetBlock(Controller, this));
    }

    private Coord GetShopPosition(Things tingtobuy)
    {
        switch (tingtobuy)
        {
            case Things.Pgen:
                return Controller.ShopPosPgen;
            case Things.Lazer:
                return Controller.ShopPoslazer;
            // Every type other than Pgen and Lazer is bought at the wall shop square.
            default:         
                return Controller.ShopPosWall;
        }
    }
}
