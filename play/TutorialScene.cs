// The arena's tutorial parts (the controls tutorial, the guided missions and the demo's controller)
// and the prefabs the tutorials instantiate. Art is a blank placeholder.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the arena's tutorial objects under t and keeps in refs the ones other code reaches
    /// through it; the triggers, the side messager and the outline manager are only parented, not
    /// stored.
    /// </summary>
    static void TutorialParts(ArenaRefs refs, Transform t)
    {
        Make.Obj<ConTuteTriggers>("ConTuteTriggers", t);
        refs._ConTute = ConTute(t);

        // Both components are added switched off, so their Update does not run until something
        // enables them.
        refs.SkipTuteLvl = Make.Obj<SkipProperTuteLvl>("SkipTuteLvl", t);
        refs.SkipTuteLvl.enabled = false;
        refs._TuteDemoController = Make.Obj<TuteDemoController>("_TuteDemoController", t);
        refs._TuteDemoController.enabled = false;

        Make.Obj<RightSideMessager>("RightSideMessager", t);
        // BaseCamPos is placed 5 units above the ZoomCamOnBase object, in its local space.
        Make.Obj<ZoomCamOnBase>("ZoomCamOnBase", t).Fill("BaseCamPos").BaseCamPos.localPosition = new Vector3(0, 5, 0);
        GoalOutlineManager outlines = Make.Obj<GoalOutlineManager>("GoalOutlineManager", t);
        // Eleven outlines, Outline0 to Outline10, all start inactive.
        outlines.Outlines = Objects(11, "Outline", outlines.transform);

        // Each mission waits, inactive, for MissionMaster to pick it by the map's place in the list.
        MissionMaster missions = Make.Obj<MissionMaster>("MissionMaster", t);
        missions.Movement = Make.Obj<MovementMission>("Movement", missions.transform).gameObject;
        missions.Action = Make.Obj<ActionMission>("Action", missions.transform).gameObject;
        missions.BuySellMission = Make.Obj<BuySellMissionController>("BuySellMission", missions.transform).gameObject;
        missions.GetIncomeOne = Make.Obj<GetIncomeOneMission>("GetIncomeOne", missions.transform).gameObject;
        missions.RemoveLazers = Make.Obj<RemoveLazersMission>("RemoveLazers", missions.transform).gameObject;
        missions.DestroyEnemyBase = Make.Obj<DestroyEnemyBase>("DestroyEnemyBase", missions.transform).gameObject;
        // Walking the children after all six are made deactivates each mission without naming it
        // again.
        foreach (Transform mission in missions.transform)
        {
            mission.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The controls tutorial's panel, asleep until ArenaRefs wakes it; the two-player parts start
    /// hidden.
    /// </summary>
    static ConTute ConTute(Transform t)
    {
        // The object is switched off before its components are added, so they do not wake until
        // something activates it.
        GameObject go = Make.Obj("_ConTute", t);
        go.SetActive(false);
        go.AddComponent<ExitConTute>();
        ConTute con = go.AddComponent<ConTute>().Fill("Visuals", "PressARed", "OldPressARed", "PressABlue", "SkipText", "Beep", "HighlightsRParent");
        con.MainTxt = Make.Text(con.Visuals.transform, "MainTxt");
        con.DoneRed = Make.Obj<Image>("DoneRed", go.transform).gameObject;
        con.DoneBlue = Make.Obj<Image>("DoneBlue", go.transform).gameObject;
        // The chained assignment hides both done images at once.
        con.DoneRed.GetComponent<Image>().enabled = con.DoneBlue.GetComponent<Image>().enabled = false;
        // Eleven highlights sit on the panel and eleven more under HighlightsRParent, which starts
        // hidden below.
        con.Highlights = Objects(11, "Highlight", go.transform);
        con.HighlightsR = Objects(11, "HighlightR", con.HighlightsRParent.transform);
        con.Masks = Objects(4, "Mask", go.transform);
        // TwoPlayerMasks holds four empty slots, one per mask; the masks' renderers get no sprite
        // here.
        con.TwoPlayerMasks = new Sprite[4];
        foreach (GameObject mask in con.Masks)
        {
            mask.AddComponent<SpriteRenderer>();
        }
        con.SkipText.SetActive(false);
        con.HighlightsRParent.SetActive(false);
        return con;
    }

    /// <summary>
    /// Makes count children named by name plus index, each inactive: Objects(4, "Mask", p) gives
    /// Mask0 to Mask3, and a count of 0 gives an empty array.
    /// </summary>
    static GameObject[] Objects(int count, string name, Transform parent)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = Make.Obj(name + i, parent);
            objects[i].SetActive(false);
        }
        return objects;
    }

    static void BuildTutorialPrefabs(Prefabs p)
    {
        // Each tutorial prefab is made as a template and stored on p as its GameObject.
        p.ProperTuteMusic = Make.Template<AudioSource>("ProperTuteMusic").gameObject;
        p.HitButtonDing = Make.Template<AudioSource>("HitButtonDing").gameObject;
        p.YouWinTutorial = Make.Template<YouWinTutorial>("YouWinTutorial").gameObject;
        p.OneByOneGoal = Make.Template("OneByOneGoal");
        p.CatPawDpad = Make.Template<CatPawMove>("CatPawDpad").gameObject;
        p.CatPawAction = Make.Template<CatPawAction>("CatPawAction").gameObject;
        TuteDemoMessage demo = Make.Template<TuteDemoMessage>("TuteDemoMessage").Fill("Bg", "Txt");
        // The demo message's background starts hidden.
        demo.Bg.SetActive(false);
        p.TuteDemoMessage = demo.gameObject;
        p.RightSideOfScreenMessage = Message("RightSideOfScreenMessage");
        p.BottomOfScreenMessage = Message("BottomOfScreenMessage");
    }

    /// <summary>
    /// Both screen messages use the RightSideOfScreenMessage component and differ only in their
    /// name.
    /// </summary>
    static GameObject Message(string name)
    {
        return Make.Template<RightSideOfScreenMessage>(name).Fill("Message", "TapToDismiss").gameObject;
    }
}
