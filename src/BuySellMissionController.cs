/*
 * Plays a scripted tutorial step about the base. With players frozen and unable to pick up, it
 * zooms onto the base and shows three messages in turn, each with its own outline, then restores
 * the camera. It then frees movement but allows buying only walls, pgens and lazers. Each frame it
 * checks whether the trigger zone holds one of each, and once it does it advances to the next
 * tutorial map.
 */
using UnityEngine;
using System.Collections;

public class BuySellMissionController : MonoBehaviour 
{
	private TriggerZone blockZone;

	void Start () 
	{
		// Takes the first active TriggerZone in the scene; the win check reads its volume every
		// frame, so one must exist.
		blockZone = FindObjectOfType<TriggerZone>();
		StartCoroutine(PlayMission());
	}

	private IEnumerator PlayMission()
	{
		Immobiliser.PlayersCantPickup(true);
		Immobiliser.RestrictAllBlocks();
		Immobiliser.ImmobilisePlayers(true);
		yield return new WaitForSeconds(0.4f);
		ZoomCamOnBase.Instance.ZoomOnBase();
		yield return new WaitForSeconds(1.1f);
		yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage
		                            (Constants.GetRandomString(RandomStrings.Thisisyourbase)));

		GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.Shop);
		yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.YouBuyBlocksHere)));
		GoalOutlineManager.Instance.HideOutLines();
		GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.Bank);
		yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.ThisIsYourEnergy)));
		GoalOutlineManager.Instance.HideOutLines();
		ZoomCamOnBase.Instance.ZoomNormal();
		yield return new WaitForSeconds(1.1f);
		Immobiliser.ImmobilisePlayers(false);
		Immobiliser.PlayersCantSell(true);
		Immobiliser.PlayersCanOnlyBuyThis(true, Things.Wall, Things.Pgen, Things.Lazer);

		RightSideMessager.CreatePermanentMessage(Constants.GetRandomString(RandomStrings.BuyStuff));
		GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.PlaceBlocks);
		yield return StartCoroutine(CheckWinCondition());
		RightSideMessager.DeletePermanentMessage();
		GoalOutlineManager.Instance.HideOutLines();
		ProperTutorialMan.NextTuteMap();
	}

	private IEnumerator CheckWinCondition()
	{
		while (true)
		{
			Immobiliser.CheckBought(1, Things.Wall);
			Immobiliser.CheckBought(1, Things.Pgen);
			Immobiliser.CheckBought(1, Things.Lazer);

			bool block = false;
			bool pgen = false;
			bool lazer = false;
			// Only the first block in each cell is checked, since GetThingHere returns index 0 of
			// the cell's list.
			foreach (Coord coord in blockZone.GetVolume().ListAllCoords())
			{
				Block b = Refs.Ref._SolidsGrid.GetThingHere(coord);
				if (b == null)
				{ continue; }

				if (b.WhatAmI == Things.Wall)
				{
					block = true;
				}

				if (b.WhatAmI == Things.Pgen)
				{
					pgen = true;
				}

				if (b.WhatAmI == Things.Lazer)
				{
					lazer = true;
				}

			}

			// The nested ifs act as one AND: all three kinds must be in the zone at the same time.
			if (block)
			if (pgen)
			if (lazer)
			{
				break;
			}

			yield return null;
		}
	}

}
