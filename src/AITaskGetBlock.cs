/// <summary>
/// Child task that picks up a block with the build action: it fails if a block is already held or
/// none is held afterwards, otherwise succeeds.
/// </summary>
public class AITaskGetBlock : AITask
{
    public AITaskGetBlock(AIController controller, AITask parent)
        : base(controller, parent)
    {
    }

    public override void Update()
    {
        if (Controller._Player._Build.AreYeHoldin())
        {
            ImDone(false);
            return;
        }
        Controller._Player._Build.Action();
        if (!Controller._Player._Build.AreYeHoldin())
        {
            ImDone(false);
            return;
        }
        ImDone(true);
    }
}
