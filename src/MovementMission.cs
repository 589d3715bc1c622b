/*
 * Runs the first tutorial map. After a tap-to-continue title, it outlines the goal and shows a
 * bottom message, polls each frame until player 1's block is inside the goal rectangle, then
 * clears both and asks ProperTutorialMan for the next map.
 */
using UnityEngine;
using System.Collections;

public class MovementMission : MonoBehaviour {

    CoordRect goal = new CoordRect(new Coord(17, 5), new Coord(3, 3));

    void Start()
    {
        StartCoroutine(RunSequence());
    }
    
    IEnumerator RunSequence()
    {
        Instantiate(Refs.Ref._Prefabs.CatPawDpad);

        yield return StartCoroutine(InterTitleMan.Instance.ShowInterTitle(Constants.GetRandomString(RandomStrings.Training), ""));

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.MoveTo);

        RightSideMessager.CreatePermanentBottomMessage(Constants.GetRandomString(RandomStrings.GetToTheGoal));
        
        yield return StartCoroutine(CheckWin());

        // This also removes the bottom message, since both kinds of permanent message are stored
        // in the same LastMessage slot.
        RightSideMessager.DeletePermanentMessage();

        GoalOutlineManager.Instance.HideOutLines();

        ProperTutorialMan.NextTuteMap();
    }

    IEnumerator CheckWin()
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
