/// <summary>
/// AI task that reports success by calling ImDone(true) on every Update.
/// </summary>
public class AITaskSucceed : AITask {
    public AITaskSucceed(AIController controller, AITask parent) : base(controller, parent) {

    }

    public override void Update() {
        ImDone(true);
    }
}
