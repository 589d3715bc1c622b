using UnityEngine;

/// <summary>
/// After a block is placed, moves a friendly lazer behind it forward if that block now sits in the
/// beam path.
/// </summary>
public class AITaskReSiteLazerIfIBlockedIt : AITask
{
	Coord placedblokpos;

	public AITaskReSiteLazerIfIBlockedIt(AIController controller, AITask parent, Coord placedblokpos): base(controller, parent)
	{
		this.placedblokpos = placedblokpos;
	}


	/// <summary>
	/// Always reports success, so a failed re-site never fails the parent task.
	/// </summary>
	public override void ImDone(bool succeeded) //This method is in every task. It reports task-done messages back to the tasks-that-spawned-it. For super-tasks, it usually has some extra logic in it, and often it's overriden by it's base class, be careful how you use it.
	{
		base.ImDone(true);
	}

	protected override void Activate () 
	{
		// The placed square holds my own lazer, so nothing is blocked.
		if(Refs.Ref._SolidsGrid.GetMyLazerHere(placedblokpos, Controller.PlayerNum) != null)
		{
			ImDone(true);

			return;
		}



		//FIND LAZERS BEHIND ME
		Block lazerblok= Scanner.GetLazersBehindMe(placedblokpos, Controller);

		if(lazerblok == null)
		{
			ImDone(true);
			return;
		}

		//CHECK IF THE WAY THAT THRy ARE FACING IS CLEAR
		Coord purpose = placedblokpos + DirectionTools.DirToCoord(Controller.TowardsThem);

		// Only moves the lazer into an empty square; otherwise it is left where it is.
		if(Refs.Ref._SolidsGrid.IsAnyBlockHere(purpose) == true)
		{
			ImDone(true);
			return;
		}

		AddTask(new AITaskMoveAndPickup(Controller, this, lazerblok.Position));
		AddTask(new AITaskMoveAndPlace(Controller, this, purpose, false));

		// A lazer with a damage type is one of a gun's lazers: the lazer behind it goes in front of
		// it, so the two stay one gun.
		if(((Lazer)lazerblok.Energon)._DamageType > 0)
		{
			AddTask(new AITaskMoveAndPickup(Controller,this, lazerblok.Position + Controller.CoordTowardsMe));
			AddTask(new AITaskMoveAndPlace(Controller, this, purpose + Controller.CoordTowardsThem, false));
		}
	}

}
