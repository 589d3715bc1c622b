/*
 * Turns the player to face a coordinate, sending axis input each update until the facing matches.
 */
using UnityEngine;

public class AITaskTurn : AITask
{
	private Coord FaceThis;

	public AITaskTurn(AIController controller, AITask parent, Coord facethis): base(controller, parent)
	{
		this.FaceThis = facethis;
	}

	//MESSAGE PASSING
	public override void Update()
	{

		Direction dir = Controller.GetDirectionToHere(FaceThis);


		// Checked before any input, so an already-facing player finishes at once.
		if(Controller._Player._Move.Facing == dir)
		{
			ImDone(true);
			return;
		}



		Controller._Player._ControlScheme.AxisOne(dir);
	}
}
