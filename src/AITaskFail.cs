/// <summary>
/// Child task that reports failure on its first update.
/// </summary>
public class AITaskFail : AITask
{
    public AITaskFail(AIController controller, AITask parent)
        : base(controller, parent)
    {
    }

    public override void Update()
    {
        ImDone(false);
    }
}
