/// <summary>
/// Child task that triggers the player's build action once and then reports success.
/// </summary>
public class AITaskAction : AITask
{
    public AITaskAction(AIController controller, AITask parent)
        : base(controller, parent)
    {
    }

    public override void Update()
    {
        Controller._Player._Build.Action();
        ImDone(true);
    }
}
