using UnityEngine;

/// <summary>
/// Task that drops the held block on its site, failing if the site is taken, the player has
/// stalled, or the drop did not happen.
/// </summary>
public class AITaskPlaceBlock : AITask
{
	private Coord site;

	public AITaskPlaceBlock(AIController controller, AITask parent, Coord site): base(controller, parent)
	{
		this.site = site;
	}

	//MESSAGE PASSING
	public override void Update()
	{
		if(!Controller.IsThisSquareFreeOfSolids(site))
		{
			ImDone(false);
			return;
		}

		//IF I HAVE SAT STILL FOR A WHILE
		if(Controller._Player._Move.haventMovedTime > Constants.AIMaxIdleTimeWhenMoving)
		{
			ImDone(false);
			// Reset so the next task does not fail at once on the same stale timer.
			Controller._Player._Move.haventMovedTime = 0;
			return;
		}




		//IF NOT HOLDING A BLOCK
		if(!Controller._Player._Build.AreYeHoldin())
		{
			ImDone(false);
			return;
		}

		Controller._Player._Build.Action ();

		// Still holding after Action means the drop was refused.
		if (Controller._Player._Build.AreYeHoldin ())
		{
			ImDone(false);

			return;
		}


		ImDone(true);
	}
}
