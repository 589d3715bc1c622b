/*
 * Runs the tutorial map in which the player must cut Lazer blocks off the energy grid: only Lazer
 * blocks stay unrestricted, and nothing may be bought or picked up. SetGoals runs alongside the
 * main coroutine and marks each connected Lazer with a goal object, while CheckRemoveLazers waits
 * for grid 1's net flow to turn positive. TurnOffAllGoals then stops that marking loop and hides
 * the goals.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RemoveLazersMission : MonoBehaviour {

    List<Block> Lazers = new List<Block>();
    List<GameObject> Goals = new List<GameObject>();

    bool checkinglazers = true;

    void Start()
    {
        StartCoroutine(PlayMission());
    }

    IEnumerator PlayMission()
    {
        // An empty Things array leaves nothing that can be bought.
        Immobiliser.PlayersCanOnlyBuyThis(true, new Things[0]);
        Immobiliser.PlayersCantPickup(true);

        Immobiliser.RestrictAllBlocks();
        UnrestrictLazers();

        yield return new WaitForSeconds(0.4f);

        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.NowWeHaveMoreLazers)));
        yield return StartCoroutine(RightSideMessager.Instance.DisplayMessage(Constants.GetRandomString(RandomStrings.LazersUseIncomeTowork)));

        RightSideMessager.CreatePermanentMessage(Constants.GetRandomString(RandomStrings.DisconnectLazers));
        // Not yielded, so the goal markers keep updating while CheckRemoveLazers waits.
        StartCoroutine(SetGoals());

        yield return StartCoroutine(CheckRemoveLazers());

        TurnOffAllGoals();

        RightSideMessager.DeletePermanentMessage();

        ProperTutorialMan.NextTuteMap();
    }
    
    IEnumerator SetGoals()
    {
        foreach (Block bl in Refs.Ref._SolidsGrid.GetAll())
        {
            if (bl.WhatAmI == Things.Lazer)
            {
                Lazers.Add(bl);

                GameObject temp = MonoBehaviour.Instantiate(Refs.Ref._Prefabs.OneByOneGoal);
                temp.transform.position = Tools.ZofOther(bl.transform.position, temp.transform.position);
                temp.transform.parent = bl.transform;

                Goals.Add(temp);
            }
        }

        // Lazers and Goals share indices; a destroyed Lazer is skipped, and each goal is shown
        // only while its Lazer counts as connected.
        while (checkinglazers)
        {
            for (int i = 0; i < Lazers.Count; i++)
            {
                if(Lazers[i] == null)
                {
                    continue;
                }

                Goals[i].SetActive(IsLazerConnected(Lazers[i]));
            }
            yield return null;
        }
    }

    

    void TurnOffAllGoals()
    {
        // The flag is cleared before hiding, so the marking loop exits on its next frame instead
        // of turning goals back on; goals are null-checked because each is parented to a Lazer
        // that may be gone.
        checkinglazers = false;

        foreach (var item in Goals)
        {
            if(item != null)
            {
                item.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Connected means at least one connection line, a grid to belong to, and that grid reporting
    /// Connected; failing any one of these returns false.
    /// </summary>
    bool IsLazerConnected(Block blok)
    {
        if (blok.Energon.ConnectionLines.HowManyConnections() < 1)
        {
            return false;
        }

        if (blok.Energon.EGridImIn == null)
        {
            return false;
        }

        if (!blok.Energon.EGridImIn.Connected)
        {
            return false;
        }

        return true;
    }

    void UnrestrictLazers()
    {
        var tempsolids = Refs.Ref._SolidsGrid.GetAll();

        foreach (var item in tempsolids)
        {
            if(item.WhatAmI == Things.Lazer)
            {
                item.Restricted = false;
            }
        }
    }

    IEnumerator CheckRemoveLazers()
    {
        while (true)
        {
            
            if (ArenaRefs.Instance.TinfraMan.GetMyEnergyGrid(1).GetNetEFlow(true) > 0)
            {
                break;
            }
            yield return null;
        }
    }
}
