using UnityEngine;

/// <summary>
/// Debug task that walks between two fixed squares forever.
/// </summary>
public class AITaskTestPathfinding : AITask
{
	public AITaskTestPathfinding(AIController controller, AITask parent): base(controller, parent)
	{
		Walkies();
	}

	private void Walkies()
	{
		AddTask(new AITaskMove(Controller, this, new Coord(8,2), false));
		AddTask(new AITaskMove(Controller, this, new Coord(8,8), false));
	}

	public override void ImDone(bool succeeded) //This method is in every task. It reports task-done messages back to the tasks-that-spawned-it. For super-tasks, it usually has some extra logic in it, and often it's overriden by it's base class, be careful how you use it.
	{
		// Never reports up; each completion queues the same two moves again.
		Walkies();
	}
}
