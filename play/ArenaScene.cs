// The arena scene (Room_Arena_Protolike): ArenaRefs and the managers it links.
using UnityEngine;
using UnityEngine.EventSystems;

public static partial class Scenes
{
    public static void Room_Arena_Protolike()
    {
        Camera cam = Camera("Main Camera");
        Make.Obj<PERSISTANTSpawner>("PERSISTANTSpawner").PERSISTANT = Persistant();
        Make.Obj<SetTimeScaleToOne>("SetTimeScaleToOne");
        Make.Obj<EventSystem>("EventSystem").gameObject.AddComponent<StandaloneInputModule>();
        Make.Obj<UICamera>("UICamera").Cam = cam;

        // ArenaRefs sets the match up when it is enabled, so it wakes after the parts it links.
        GameObject arena = Make.Obj("ArenaRefs");
        // The object stays inactive through every Fill and AddComponent below, until the
        // SetActive(true) at the end, which comes after the tutorial parts are built too.
        arena.SetActive(false);
        ArenaRefs refs = arena.AddComponent<ArenaRefs>();
        Transform t = Make.Obj("Arena").transform;
        refs.Fill(t, "DefaultPowerNodes", "YouWinByDeFault", "Exit", "ExitWall", "TVGOB", "WinLoseAnimPos", "MaxRightPointForPractice",
            "_MusicPicker", "_CameraManager", "TinfraMan", "_VolumesManager", "_BaseManager", "ExZoneMan", "_LazerGrid",
            "_ThreeTwoOneGo", "_PlayBack", "_GameRecorder", "_DemoMode", "_EnterDemoMode", "_ReplaySpeedCanvas", "DemoModeTxt", "_EnterTweak");
        refs.CameraTrembler = cam.gameObject.AddComponent<Shake>();
        refs.YouWinByDeFault.SetActive(false);
        refs.Exit.SetActive(false);
        refs.TVGOB.SetActive(false);
        refs.Exit.transform.position = refs.ExitWall.transform.position = Vector3.zero;
        refs.DemoModeTxt.SetActive(false);
        refs.WinLoseAnimPos.localPosition = new Vector3(8, 5, -1);
        refs.MaxRightPointForPractice.localPosition = new Vector3(12, 5, 0);
        refs._MusicPicker.Fill("MatchMusic", "WaitingMusic", "ChillMusic");
        refs._ThreeTwoOneGo.Fill("StartMessage", "Fader");
        // The fader fades the start message and nothing else.
        refs._ThreeTwoOneGo.Fader.ThingsToFade = new Component[] { refs._ThreeTwoOneGo.StartMessage };
        refs._PlayBack._SetRecordingPlaybackSpeed = refs._PlayBack.gameObject.AddComponent<SetRecordingPlaybackSpeed>();
        // The demo mode component starts disabled, and the replayer sits beside it on the same
        // object.
        refs._DemoMode.enabled = false;
        refs._DemoMode.gameObject.AddComponent<DemoModeReplayer>();
        refs._ReplaySpeedCanvas.Fill("SpeedTxtDisplay");
        refs._ReplaySpeedCanvas.gameObject.SetActive(false);

        // The practice arena's exit door at (0, 0), walled off until a practice opens it, and its
        // screen.
        Block exitWall = refs.ExitWall.AddComponent<Block>();
        exitWall.SelfInit = true;
        exitWall.TeamNum = PlayernumDecider.NeutralsTeamNum;
        Block door = refs.Exit.AddComponent<Block>();
        door.BlockType = BlockTypes.None;
        door.SelfInit = true;
        door.SpawnArtOnAwake = false;
        StepOnDo step = refs.Exit.AddComponent<StepOnDo>();
        step._Block = door;
        refs.Exit.AddComponent<ExitSearch>()._StepOnDo = step;
        // This is the same Block as exitWall above, so the wall, like the door, spawns no art of
        // its own.
        refs.ExitWall.GetComponent<Block>().SpawnArtOnAwake = false;
        TV tv = refs.TVGOB.AddComponent<TV>();
        tv.Display = refs.TVGOB.AddComponent<TextMesh>();
        // Fill returns the checker, so its warning text can be hidden in the same chain; the
        // warning starts off.
        Make.Obj<ServerDownCheck>("ServerDownCheck", t).Fill("OfflineWarningText").OfflineWarningText.SetActive(false);

        Make.Obj<PathVisualiserGrid>("PathVisualiserGrid", t).NumberPrefab = Make.Template("Num");
        Make.Obj<ConnectionVisualiserGrid>("ConnectionVisualiserGrid", t).SquarePrefab = Make.Template("Square");
        Make.Obj<BackAScene>("BackAScene", t).BackSceneName = "DorreriaMenu";
        TutorialParts(refs, t);
        arena.SetActive(true);
    }
}
