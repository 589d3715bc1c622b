/*
 * Sells the held block at whichever of the three shop squares is nearest by Manhattan distance. It
 * walks there, turns toward the player's side direction, and then sends an action.
 */
using UnityEngine;

public class AITaskMoveAndSell : AITask
{

    public AITaskMoveAndSell(AIController controller, AITask parent) : base(controller, parent)
    { }

    /// <summary>
    /// These fields keep the best distance and square so far. Since 1024 is above any distance on
    /// the board, the first shop tested is always taken unless a later one is strictly closer.
    /// </summary>
    int minshopdist = 1024; //go crazy (yeah, I'm being lazy)
    Coord closeestShoppos = Coord.Zero;

    protected override void Activate()
    {
        GetClosestShopPosition();
        AddTask(new AITaskMove(Controller, this, closeestShoppos, false));
        AddTask(new AITaskTurn(Controller, this, closeestShoppos + DirectionTools.DirToCoord(DirectionTools.LeftRightToDirection(Controller._Player.Pinfo.LeftOrRight))));
        AddTask(new AITaskAction(Controller, this)); //action happens to be sell because we are carrin
    }

    private void GetClosestShopPosition()
    {
       
        // Ties keep the earlier candidate, because the comparison is strict, so the order here is
        // Pgen, then wall, then lazer.
        TestShopPos(Controller.ShopPosPgen);
        TestShopPos(Controller.ShopPosWall);
        TestShopPos(Controller.ShopPoslazer);
    }

    private void TestShopPos(Coord shoppos)
    {
        int d = (shoppos - Controller._Player._Block.Position).ManhattanDist();
        if (d < minshopdist)
        {
            minshopdist = d;
            closeestShoppos = shoppos;
        }
    }

}
