/*
 * Holds the arena's scene objects and, when enabled, builds the match in a fixed order. It makes
 * sure match info exists, picks music, decides mirroring, then loads the map and spawns players.
 * Next it sets up neutral teams, bases, exclusion zones, the laser grid and starting blocks, then
 * fits the camera. It then starts playback or recording, and finally applies the setup for
 * practice, demo, tutorials or controls tweak.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ArenaRefs : MonoBehaviour
{
    /// <summary>
    /// Set in OnEnable, so it refers to the arena enabled most recently; BackAScene and Scanner
    /// reach arena objects through it.
    /// </summary>
    public static ArenaRefs Instance;

    public GameObject DefaultPowerNodes;
    public GameObject YouWinByDeFault;
    public Shake CameraTrembler;
    public GameObject Exit;
    public GameObject ExitWall;
    public GameObject TVGOB;
    public PlayerSpawner _PlayerSpawner = new PlayerSpawner();
    public Speechifier _Speechifier;
    public ArenaExiter _ArenaExiter = new ArenaExiter();
    public ExitSearch _ExitSearch;
    public MusicPicker _MusicPicker;
    public Transform WinLoseAnimPos;

    public GameObject DemoModeTxt;
    public DemoMode _DemoMode;
    public EnterDemoMode _EnterDemoMode;
    public PlayBack _PlayBack;
    public GameRecorder _GameRecorder;
    public ConTute _ConTute;
    public EnterTweak _EnterTweak;
    public ThreeTwoOneGo _ThreeTwoOneGo;
    public ReplaySpeedCanvas _ReplaySpeedCanvas;

    public VolumesManager _VolumesManager;
    public BaseManager _BaseManager;
    public TeamInfrastructureManager TinfraMan;
    public CameraManager _CameraManager;
    public LazerGrid _LazerGrid;
    public ExclusionZonesManager ExZoneMan;

    public Transform MaxRightPointForPractice;

    public SkipProperTuteLvl SkipTuteLvl;
    public TuteDemoController _TuteDemoController;

    void Start()
    {
    }
    void OnEnable()
    {
        Instance = this;
        // Opening the arena with no match prepared creates local match info and skips the
        // countdown intro, so every later step can read _Match.
        if (Refs.Ref.GM._Match == null)
        {
            Refs.Ref.GM.CreateLocalMatchInfo(1);
            _ThreeTwoOneGo.NoIntro = true;
        }

        _MusicPicker.Pick(Refs.Ref.GM._Match.MatchType);
        _CameraManager.OnEnable();
        if (Refs.Ref.GM._Match.ControlsTweak) { SetTweak(); }
        TinfraMan.AddTeamMembers(Refs.Ref.GM._Match.Players);

        // Decided before the map loads and players spawn because both take the flag; for
        // recordings the decision can also mirror spawn positions, which SpawnPlayers then sees.
        bool mirrormap = ShouldMapBeMirrored(Refs.Ref.GM._Match.Recording);
        if (Refs.Ref.GM._Match.Map != null)
        {
            MapLoader.LoadMap(Refs.Ref.GM._Match.Map.MapType, Refs.Ref.GM._Match.Map.MapData, PurposeForLoadMap.Game, mirrormap, Refs.Ref.GM._Match.MatchType);
        }


        if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Practice || Refs.Ref.GM._Match.ControlsTweak)
        {
            // Practice and tweak arenas get an extra volume from (0,0) to (1,1).
            _VolumesManager.AddVolume(new CoordRect(new Coord(0, 0), new Coord(1, 1)));
        }

        _PlayerSpawner.SpawnPlayers(mirrormap, Refs.Ref.GM._Match.Players);
        // Neutral teams are added before bases initialise, since base colours are looked up by
        // indexing Teams with each base's team number.
        Refs.Ref.Teams.AddNeutralTeams();
        _BaseManager.IntialiseAllBases();
        ExZoneMan.SetupAllExclusionZones();
        _LazerGrid.Init();
        TinfraMan.InitialiseAllStartingBlocks();
        if (MatchManager.AmISpectator())
        {
            InputManager.SetControllingWhat(ControllingWhat.Nothing);
        }

        // The practice point is added before the camera is fitted, so the bounds include
        // MaxRightPointForPractice.
        if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Practice) { CameraManager.Instance.AddPoint(MaxRightPointForPractice.position); }

        CameraManager.Instance.SetCameraToVolumeBounds(Camera.main);

        // A recording replays with input disabled; otherwise only custom matches with more than
        // one player are recorded, so a replay is never re-recorded.
        if (Refs.Ref.GM._Match.Recording != null) { SetRecordingPlayBack(); }
        else if (Refs.Ref.GM._Match.CustomMatch && Refs.Ref.GM._Match.IsThereMoreThanOnePlayer())
        {
            GameRecorder.StartRecording();
        }


        switch (Refs.Ref.GM._Match.MatchType)
        {
            case SpecialMatchType.Practice: { SetPractice(); break; }
            case SpecialMatchType.Demo: { SetDemo(); break; }
            case SpecialMatchType.ConTute: { SetConTute(); break; }
        }
        // These tutorial flags are checked separately from MatchType, so they can combine with the
        // cases above.
        if (Refs.Ref.GM._Match.ProperTutorial) { SetProperTute(); }
        if (Refs.Ref.GM._Match.TuteDemo) { SetTuteDemo(); }
    }



    /// <summary>
    /// Recordings defer to ShouldRecordingMapBeMirrored. Live spectators never mirror. A live
    /// player mirrors according to OnMirroredSide on their entry found by peer ID, and false is
    /// returned if there is no entry.
    /// </summary>
    bool ShouldMapBeMirrored(MatchRecording record)
    {
        if (record != null) { return ShouldRecordingMapBeMirrored(record); }



        int mynum = MyGSManager.WhatsMyPeerID();
        if (record == null && MatchManager.AmISpectator()) { return false; }
        if (record != null) { mynum = record.MyPlayerNum; }
        PlayerInfo thisone = Refs.Ref.GM._Match.GetPlayer(mynum);
        if (thisone == null) { return false; }
        return thisone.OnMirroredSide;
    }

    /// <summary>
    /// Notes whether the recorded player stood on the right. Custom maps mirror spawns only when
    /// their Mir flag is set, and procedural maps mirror spawns when that player was on the right;
    /// in both cases the map itself is not flipped. Any other map is flipped exactly when the
    /// player was on the right.
    /// </summary>
    bool ShouldRecordingMapBeMirrored(MatchRecording record)
    {
        bool onrightside = false;
        foreach (PlayerMatchData pmd in record.MatchData.Players)
        {
            if (pmd.Num == record.MyPlayerNum && pmd.LR == LeftRight.Right)
            {
                onrightside = true;
            }
        }

        if (record.MatchData.MapData.MapData != null && record.MatchData.MapData.MapData.Custom)
        {
            if (record.MatchData.MapData.MapData.Mir) { Refs.Ref.GM._Match.MirrorSpawns(); } return false;
        }

        if (record.MatchData.MapData.MapType == DefaultMapType.Procedural)
        {
            if (onrightside)
            {
                Refs.Ref.GM._Match.MirrorSpawns();
            }
            return false;
        }
        return onrightside;
    }
    void SetProperTute()
    {
        _ThreeTwoOneGo.NoIntro = true;
        SkipTuteLvl.enabled = true;
    }


    void SetPractice()
    {
        ActivateExitDoor();
        _ThreeTwoOneGo.NoIntro = true;
        TVGOB.SetActive(true);

        if (Refs.Ref.GM._Match.IaminWaitingRoom) { SetHost(); }
    }

    void SetTweak()
    {
        ActivateExitDoor();

        _EnterTweak.ToggleTweak();
        _ThreeTwoOneGo.NoIntro = true;
    }

    /// <summary>
    /// Opens the exit by destroying the wall that blocked it; both SetPractice and SetTweak use
    /// this.
    /// </summary>
    void ActivateExitDoor()
    {
        Exit.SetActive(true);
        Destroy(ExitWall);

    }

    void NoIntro()
    {

    }

    void SetHost()
    {
        TV.SetTxt(Constants.GetRandomString(RandomStrings.HostingMatchAs) + " " + MyGSManager.Instance.MyDisplayName + ".\n" + Constants.GetRandomString(RandomStrings.WaitingForJoin), true);
    }
    void SetTuteDemo()
    {
        _ThreeTwoOneGo.NoIntro = true;
        InputManager.SetControllingWhat(ControllingWhat.Nothing);
        _TuteDemoController.enabled = true;
    }
    void SetDemo()
    {
        DemoModeTxt.SetActive(true);
        _EnterDemoMode.enabled = false;
        _DemoMode.enabled = true;
        InputManager.SetControllingWhat(ControllingWhat.Nothing);
    }
    void SetRecordingPlayBack()
    {
        InputManager.SetControllingWhat(ControllingWhat.Nothing);
        _PlayBack.Begin(Refs.Ref.GM._Match.Recording);

    }

    void SetConTute()
    {
        _ThreeTwoOneGo.NoIntro = true;
        _ConTute.gameObject.SetActive(true);
        _ConTute.StartConventionalTurorial();
    }
}
