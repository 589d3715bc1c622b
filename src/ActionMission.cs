/*
 * Runs one tutorial step: it spawns the cat-paw hint, outlines the move-to goal and posts a
 * permanent bottom message. It then waits until player 1's block enters the goal rectangle, clears
 * the message and outline, and loads the next tutorial map.
 */
using UnityEngine;
using System.Collections;

public class ActionMission : MonoBehaviour 
{
	private CoordRect goal = new CoordRect(new Coord(17,5), new Coord(3,3));

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(RunSequence());
	}
	
	private IEnumerator RunSequence()
	{
		//Instantiate action cat paws.
		GameObject cpaws = Instantiate(Refs.Ref._Prefabs.CatPawAction);
		GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.MoveTo);

		RightSideMessager.CreatePermanentBottomMessage(Constants.GetRandomString(RandomStrings.GetToGoalMoveBoxes));
		yield return StartCoroutine(CheckWin());
		RightSideMessager.DeletePermanentMessage();
		GoalOutlineManager.Instance.HideOutLines();
		ProperTutorialMan.NextTuteMap ();
	}




	private IEnumerator CheckWin()
	{
		while (true)
		{
			if(goal.Contains(Refs.Ref.Players[1]._Block.Position))
			{
				break;
			}
			yield return null;
		}
	}
}
