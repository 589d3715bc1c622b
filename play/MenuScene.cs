// The menu scene (DorreriaMenu): the menu manager and the parts it drives.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Builds the menu scene in order: camera, persistent spawner, the menu manager and the parts
    /// it drives, music, the lobby map's helpers, UI input, and the options object with its mode
    /// components. Runner registers it under the name DorreriaMenu.
    /// </summary>
    public static void DorreriaMenu()
    {
        Camera("Main Camera");
        // Persistant() caches its template after the first call, so each load of this scene hands
        // the spawner that same object instead of building another.
        Make.Obj<PERSISTANTSpawner>("PERSISTANTSpawner").PERSISTANT = Persistant();
        Make.Obj<SetTimeScaleToOne>("SetTimeScaleToOne");

        MenuSceneMan man = Make.Obj<MenuSceneMan>("MenuSceneMan");
        Transform t = man.transform;
        // The spawner, positioner and scaler below are each given this one transform, so all three
        // act on the same parent, placed at (8, 8).
        Transform menuParent = Make.Obj("MenuParent", t).At(8, 8).transform;

        man.Animator = Make.Obj<MenuAnimationHandler>("Animator", t).Fill("PabsMenuAnimator", "LtronColourer", "GrrlColourer", "TitleRen", "LogoRen");
        // The animator's ball and beam lists are set to empty arrays rather than left null, so
        // this scene gives it nothing of that kind to drive.
        man.Animator.MyBalls = new SpriteRenderer[0];
        man.Animator.TheirBalls = new SpriteRenderer[0];
        man.Animator.MyBeams = new DorreriaLazerBeam[0];
        man.Animator.TheirBeams = new DorreriaLazerBeam[0];

        man.Spawner = Make.Obj<MenuSpawner>("Spawner", t).Fill("LazerGrrlIcon", "SelectSFX", "ActivateSFX", "Negatory");
        man.Spawner.MenuParent = menuParent;
        man.Spawner.Offset = new Vector3(0, -1.2f, 0);
        // One two-sprite array is shared by All, Music and SFX, so an element changed through one
        // field shows through the other two.
        man.Spawner.All = man.Spawner.Music = man.Spawner.SFX = new[] { new Sprite(), new Sprite() };

        man.Positioner = Make.Obj<MenuPositioner>("Positioner", t).Fill("StartPos", "MainPos", "PlayPos", "OptionsPos", "LowestPointForMenu", "KickStarterPos");
        man.Positioner.MenuParent = menuParent;
        // The lowest point for the menu sits 4 units below its parent.
        man.Positioner.LowestPointForMenu.localPosition = new Vector3(0, -4, 0);
        man._Scaler = Make.Obj<MenuScaler>("Scaler", t);
        man._Scaler.MenuParent = menuParent;

        man.Music = Make.Obj<MenuLoop>("Music").Fill("MenuIntro", "MatchAll", "Chill");
        // Only MenuIntro and MatchAll are given clips here, each named for its source and 74.4
        // seconds long.
        man.Music.MenuIntro.clip = new AudioClip { name = "MenuIntro", length = 74.4f };
        man.Music.MatchAll.clip = new AudioClip { name = "MatchAll", length = 74.4f };

        man.HeartButton = Make.Obj<ThanksHeart>("HeartButton", t).gameObject;
        // The click goes to ButtonPressed on the ThanksHeart made on the line before, on the same
        // object.
        man.HeartButton.AddComponent<Button>().onClick.AddListener(man.HeartButton.GetComponent<ThanksHeart>().ButtonPressed);
        NewsFeed news = Make.Obj<NewsFeed>("News", t).Fill("AllDisplay");
        // The news text is made inside AllDisplay, which is hidden next, so the text stays out of
        // view until AllDisplay is activated.
        news.NewsDisplay = Make.Text(news.AllDisplay.transform, "NewsDisplay");
        news.AllDisplay.SetActive(false);
        man.News = news.gameObject;
        man.DiscordButton = Make.Obj("DiscordButton", t);
        man.KickstarterPage = Make.Obj("KickstarterPage", t);

        // The lobby's map is shown by its own camera, framed by the camera manager.
        Make.Obj<CameraManager>("CameraManager");
        Camera mapCam = Make.Obj<Camera>("MapCamera");
        // The MapCamera component is handed the Camera on its own object.
        mapCam.gameObject.AddComponent<MapCamera>().Cam = mapCam;
        Make.Obj<SpawnManager>("SpawnManager");
        Make.Obj<MapMakerPipeGrid>("MapMakerPipeGrid");
        DefaultMapImages images = Make.Obj<DefaultMapImages>("DefaultMapImages");
        // One blank sprite for each DefaultMapType value, indexed by the value's integer, so the
        // values are taken to run from zero without gaps; for example, the sprite at index 2 is
        // named for the value 2.
        images.Images = new Sprite[System.Enum.GetValues(typeof(DefaultMapType)).Length];
        for (int i = 0; i < images.Images.Length; i++)
        {
            images.Images[i] = new Sprite { name = ((DefaultMapType)i).ToString() };
        }

        EventSystem events = Make.Obj<EventSystem>("EventSystem");
        // The StandaloneInputModule sits on the EventSystem's object, which is how Unity UI
        // receives keyboard and mouse input.
        events.gameObject.AddComponent<StandaloneInputModule>();
        MenuControls controls = Make.Obj<MenuControls>("MenuControls");
        controls.Spawner = man.Spawner;
        // The navigator is added to the MenuControls object itself and stored in its field.
        controls._BigMenuNavigator = controls.gameObject.AddComponent<BigMenuNavigator>();

        GameObject options = Make.Obj("Options");
        options.AddComponent<EscToQuit>();
        options.AddComponent<LoadSavedOptions>();
        options.AddComponent<EnterDemoMode>();
        options.AddComponent<DemoModeReplayer>();
        // EnterEventMode gets an object of its own rather than a place on Options, and its text
        // starts hidden.
        Make.Obj<EnterEventMode>("EnterEventMode").Fill("EventModeText").EventModeText.SetActive(false);
        options.AddComponent<EnterConTute>();
        options.AddComponent<CleanUpTuteMusic>();
        options.AddComponent<EnterAITest>();
        options.AddComponent<EnterJoinHostSpectate>();
        // Its event was set in a scene that isn't here: an event with no listeners.
        options.AddComponent<CheatCodeInput>().CheatCodeEntered = new UnityEvent();
    }
}
