/*
 * Runs the final tutorial step. Buying is limited to lazers and pickup is disabled, a message is
 * shown and a permanent objective posted. It then waits each frame until team 2's base is dead,
 * marks the tutorial done and loads the next tutorial map.
 */
using UnityEngine;
using System.Collections;

public class DestroyEnemyBase : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		StartCoroutine(PlayMission());
	}

	private IEnumerator PlayMission()
	{
		Immobiliser.PlayersCanOnlyBuyThis(true, Things.Lazer);
		Immobiliser.PlayersCantPickup(true);
		Immobiliser.RestrictAllBlocks();
		yield return new WaitForSeconds(0.4f);
		yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.YouHaveLotsNow)));
		RightSideMessager.CreatePermanentBottomMessage(Constants.GetRandomString(RandomStrings.DestroyEnemy));
		GoalOutlineManager.Instance.Outlines[10].SetActive(true);
		yield return StartCoroutine(WaitForEnemyBaseDead());
		LoadSavedOptions.TuteDone(); 
		RightSideMessager.DeletePermanentMessage();
		ProperTutorialMan.NextTuteMap();
	}

	private IEnumerator WaitForEnemyBaseDead()
	{
		while (true)
		{
			if (ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(2).Dead)
			{
				break;
			}
			yield return null;
		}
	}
}
