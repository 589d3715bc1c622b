/*
 * Activates the mission object that matches ProperTutorialMan.CurrentMap, but only when a match
 * exists and is flagged as a proper tutorial.
 */
using UnityEngine;

public class MissionMaster : MonoBehaviour {

    public GameObject Movement;
    public GameObject Action;
    public GameObject BuySellMission;
    public GameObject GetIncomeOne;
    public GameObject RemoveLazers;
    public GameObject DestroyEnemyBase;

    void Start()
    {
        if (Refs.Ref.GM._Match == null)
        {
            return;
        }

        if (!Refs.Ref.GM._Match.ProperTutorial)
        {
            return;
        }

        // Maps 0 through 5 pick Movement, Action, BuySellMission, GetIncomeOne, RemoveLazers and
        // DestroyEnemyBase in that order; any other index activates nothing.
        switch (ProperTutorialMan.CurrentMap)
        {
            case 0:
                Movement.SetActive(true);
                break;
            case 1:
                Action.SetActive(true);
                break;
            case 2:
                BuySellMission.SetActive(true);
                break;
            case 3:
                GetIncomeOne.SetActive(true);
                break;
            case 4:
                RemoveLazers.SetActive(true);
                break;
            case 5:
                DestroyEnemyBase.SetActive(true);
                break;
        }
    }
	
}
