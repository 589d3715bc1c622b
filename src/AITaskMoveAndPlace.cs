/*
 * Walks next to a square, faces it, places the held block there and, by default, adds a step that
 * re-sites a lazer this placement blocked.
 */
using UnityEngine;

public class AITaskMoveAndPlace : AITask
{
    private Coord pos;
    private bool resitelazer;

    public AITaskMoveAndPlace(AIController controller, AITask parent, Coord pos, bool resitelazer = true) : base(controller, parent)
    {
        this.pos = pos;
        this.resitelazer = resitelazer;
    }

    protected override void Activate()
    {
        AddTask(new AITaskMove(Controller, this, pos, true));
        AddTask(new AITaskTurn(Controller, this, pos));
        AddTask(new AITaskPlaceBlock(Controller, this, pos));
        // Callers must pass false to skip the lazer re-site step.
        if (resitelazer)
        {
            AddTask(new AITaskReSiteLazerIfIBlockedIt(Controller, this, pos));
        }
    }
}
