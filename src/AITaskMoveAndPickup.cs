/*
 * Walks next to a square, faces it and takes the block there.
 */
using UnityEngine;
 

public class AITaskMoveAndPickup : AITask
{
    private Coord pos;
    public AITaskMoveAndPickup(AIController controller, AITask parent, Coord pos) : base(controller, parent)
    {
        this.pos = pos;
    }

    protected override void Activate()
    {
        AddTask(new AITaskMove(Controller, this, pos, true));
        AddTask(new AITaskTurn(Controller, this, pos));
        AddTask(new AITaskGetBlock(Controller, this));
    }
}
