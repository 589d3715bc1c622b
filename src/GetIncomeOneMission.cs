/*
 * Runs a scripted tutorial coroutine that teaches income. It locks players and blocks, zooms onto
 * the base while messages explain the income gauge, then walks the player through buying and
 * placing a reactor, buying and placing a wall, and building a third connected reactor. Each step
 * widens what may be bought, shows an outline and a permanent message, and waits on an Immobiliser
 * coroutine before locking things again. When the last check passes, it hands over to
 * ProperTutorialMan for the next map.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GetIncomeOneMission : MonoBehaviour {
    void Start()
    {
        StartCoroutine(PlayMission());
    }

    /// <summary>
    /// These cells hold the third reactor and its two walls, laid along row 8 next to the first
    /// reactor placed at (2, 8).
    /// </summary>
    readonly Coord ThirdPgenPos = new Coord(5, 8);
    readonly Coord ThirdPgenWallPos = new Coord(4, 8);
    readonly Coord ThirdPgenWall2Pos = new Coord(3, 8);

    IEnumerator PlayMission()
    {
        // Players start immobilised and unable to pick up or sell, with all blocks restricted, so
        // only the opening zoom and messages run.
        Immobiliser.PlayersCantPickup(true);
        Immobiliser.RestrictAllBlocks();
        Immobiliser.ImmobilisePlayers(true);
        Immobiliser.PlayersCantSell(true);

        yield return new WaitForSeconds(0.4f);

        ZoomCamOnBase.Instance.ZoomOnBase();

        // The 1.1 s wait is longer than the 0.7 s zoomTime of ZoomCamOnBase, so the outline
        // appears after the camera has settled.
        yield return new WaitForSeconds(1.1f);

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.Income);

        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.ThisIsIncomeGauge)));
        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.IncomeIsCrucial)));

        GoalOutlineManager.Instance.HideOutLines();
        ZoomCamOnBase.Instance.ZoomNormal();

        yield return new WaitForSeconds(1.1f);


        Immobiliser.ImmobilisePlayers(false);
        Immobiliser.PlayersCanOnlyBuyThis(true, new Things[] { Things.Pgen });

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.ReactorShop);

        RightSideMessager.CreatePermanentMessage(Constants.GetRandomString(RandomStrings.BuyAReactor));

        yield return StartCoroutine(Immobiliser.WaitUntilBought(1, Things.Pgen));

        GoalOutlineManager.Instance.HideOutLines();
        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.GreenThing);

        yield return StartCoroutine(RightSideMessager.Instance.ReplacePermanentMessage(Constants.GetRandomString(RandomStrings.PlaceItOnTheGreenThing)));

        yield return StartCoroutine(Immobiliser.WaitForThingToBePlaced(Things.Pgen, new Coord(2, 8)));

        GoalOutlineManager.Instance.HideOutLines();

        // Restricting again after the placement also covers the reactor just placed, and deleting
        // the permanent message clears the screen for the timed messages.
        Immobiliser.RestrictAllBlocks();
        RightSideMessager.DeletePermanentMessage();

        yield return new WaitForSeconds(0.4f);

        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.ReactorsOnGreenThingsMakeEnergy)));
        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.YouHaveOneIncomeNow)));

        Immobiliser.PlayersCanOnlyBuyThis(true, new Things[1]);

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.WallShop);

        RightSideMessager.CreatePermanentMessage(Constants.GetRandomString(RandomStrings.BuyAWall));

        yield return StartCoroutine(Immobiliser.WaitUntilBought(1, Things.Wall));

        GoalOutlineManager.Instance.HideOutLines();

        yield return StartCoroutine(RightSideMessager.Instance.ReplacePermanentMessage(Constants.GetRandomString(RandomStrings.PlaceItHere)));

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.WallPlace);

        yield return StartCoroutine(Immobiliser.WaitForThingToBePlaced(Things.Wall, new Coord(2, 1)));

        GoalOutlineManager.Instance.HideOutLines();

        Immobiliser.RestrictAllBlocks();
        RightSideMessager.DeletePermanentMessage();

        yield return new WaitForSeconds(0.4f);

        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.YouConnectedAReactor)));
        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.YouHaveTwoIncomeNow)));

        // From here both walls and reactors may be bought, since the last step needs one reactor
        // and two walls.
        Immobiliser.PlayersCanOnlyBuyThis(true, new Things[] { Things.Wall, Things.Pgen });

        GoalOutlineManager.Instance.ShowOutLine(GoalOutLines.ThreeBlock);

        RightSideMessager.CreatePermanentMessage(Constants.GetRandomString(RandomStrings.BuildAndConnectAThird));

        // Finishes when either the net-flow check or the three-cell check in
        // CheckBuildThirdReactor passes.
        yield return StartCoroutine(CheckBuildThirdReactor());

        GoalOutlineManager.Instance.HideOutLines();

        RightSideMessager.DeletePermanentMessage();

        ProperTutorialMan.NextTuteMap();
    }

    /// <summary>
    /// Polls every frame. It ends once energy grid 1 reports a net flow above 2 (a flow of 3 ends
    /// it, 2 does not), or once the reactor and both walls sit on their cells. Each of the three
    /// blocks is marked Restricted on any frame it is found in its cell.
    /// </summary>
    IEnumerator CheckBuildThirdReactor()
    {
        while (true)
        {
            if(ArenaRefs.Instance.TinfraMan.GetMyEnergyGrid(1).GetNetEFlow(true) > 2)
            {
                break;
            }

            bool pgenhere = false;
            bool wallhere = false;
            bool wall2here = false;

            if (Immobiliser.IsThisBlockHere(Things.Pgen, ThirdPgenPos))
            {
                Refs.Ref._SolidsGrid.GetThingHere(ThirdPgenPos).Restricted = true;
                pgenhere = true;
            }

            if (Immobiliser.IsThisBlockHere(Things.Wall, ThirdPgenWallPos))
            {
                Refs.Ref._SolidsGrid.GetThingHere(ThirdPgenWallPos).Restricted = true;
                wallhere = true;
            }

            if (Immobiliser.IsThisBlockHere(Things.Wall, ThirdPgenWall2Pos))
            {
                Refs.Ref._SolidsGrid.GetThingHere(ThirdPgenWall2Pos).Restricted = true;
                wall2here = true;
            }

            if(pgenhere && wallhere && wall2here)
            {
                break;
            }
            yield return null;
        }
    }

    void ShoppingListrestrict()
    {
        Refs.Ref.Players[1]._Build.shoppingListRestricted = true;
        Refs.Ref.Players[1]._Build.HytuteShoppingList = new List<Things>() { Things.Pgen, Things.Wall, Things.Wall };
    }
}
