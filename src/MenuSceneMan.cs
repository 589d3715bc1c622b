/*
 * Decides which menu the menu scene shows. Awake stores the singleton and picks the first menu
 * from the static WhichMenuToGoto, which can be set before the scene loads and is reset to
 * MainMenu in most cases once read. Later switches go through the static GotoMenu, which drives
 * the animator, positioner, spawner and scaler in turn and then raises MenuChanged. The static
 * entry points do nothing, or return a fallback, while no instance exists.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class MenuSceneMan : MonoBehaviour {

    public static MenuSceneMan Instance;
    /// <summary>
    /// Static, so the value set before a scene load is still there when Awake reads it.
    /// </summary>
    public static Menus WhichMenuToGoto = Menus.StartMenu;
    public static bool TestEditorMap = false;
    public float StartMenuDelayTime;
    public MenuAnimationHandler Animator;
    public MenuSpawner Spawner;
    public MenuPositioner Positioner;
    public MenuScaler _Scaler;
    public MenuLoop Music;
    public GameObject DiscordButton;
    public GameObject HeartButton;
    public GameObject News;
    public GameObject KickstarterPage;
    [System.NonSerialized]
    public Menus CurrentMenu;
    
    [System.NonSerialized]
    public Menus BackMenu = Menus.ExitGame;
    
    public static event EmptyDelegate MenuChanged;
    
    private void Awake()
    {
        Instance = this;
        switch (WhichMenuToGoto)
        {
            // This case never resets WhichMenuToGoto, so every later load of this scene returns to
            // the event lobby.
            case Menus.EventModeLobby:
                Music.StartChillMusic();
                ActualGotoMenu(Menus.EventModeLobby);
                Animator.GotoMenu(Menus.MainMenu);
                break;
            case Menus.Options:
                Music.StartChillMusic();
                ActualGotoMenu(Menus.Options);
                WhichMenuToGoto = Menus.MainMenu;
                Animator.GotoMenu(Menus.PlayMenu);
                break;
            case Menus.ReplayViewer:
                Music.StartMusic();
                WhichMenuToGoto = Menus.MainMenu;
                ActualGotoMenu(Menus.ReplayViewer);
                Animator.GotoMenu(Menus.MainMenu);
                break;
            case Menus.Lobby:
                // The flag is cleared after use, so only the first lobby load after testing a map
                // notifies TestMapButton.
                if (TestEditorMap == true)
                {
                    TestMapButton.MenuSceneLoaded();
                    TestEditorMap = false;
                }
                Music.StartChillMusic();
                WhichMenuToGoto = Menus.MainMenu;
                ActualGotoMenu(Menus.Lobby);
                break;
            case Menus.MainMenu:
                Music.StartMusic();
                ActualGotoMenu(Menus.MainMenu);
                break;
            default:
                // Any other value, including the initial StartMenu, runs the timed intro. The
                // field is then set to MainMenu so the next scene load skips the intro.
                StartCoroutine(GotoStart());
                WhichMenuToGoto = Menus.MainMenu;
                break;
        }
    }

    public static void BackOne()
    {
        if (Instance == null)
            return;
        GotoMenu(Instance.BackMenu);
    }

    public static bool DontGotoStart;

    IEnumerator GotoStart()
    {
        // Checked once, at the start of the coroutine. When it is set, no intro plays and
        // CurrentMenu is left unchanged.
        if (DontGotoStart)
            yield break;
        Music.Startintro();
        CurrentMenu = Menus.StartMenu;
        // CurrentMenu is already StartMenu during the waits, so a non-reload GotoMenu(StartMenu)
        // is ignored. With StartMenuDelayTime at 1.5, for example, the start menu is placed 3.5
        // seconds after Awake.
        yield return new WaitForSeconds(2f);
        Animator.GotoMenu(Menus.StartMenu);
        yield return new WaitForSeconds(StartMenuDelayTime);
        Positioner.PositionMenu(Menus.StartMenu);
        Spawner.SpawnMenu(Menus.StartMenu);
        Music.StartMusic();
    }

    /// <summary>
    /// MenuChanged is raised on every call that has an instance, even when ActualGotoMenu returned
    /// early because the menu was already current.
    /// </summary>
    public static void GotoMenu(Menus whichmenu, bool reload = false)
    {
        if (Instance == null)
            return;
        Instance.ActualGotoMenu(whichmenu, reload);
        if (MenuChanged != null)
            MenuChanged();
    }

    void ActualGotoMenu(Menus whichmenu, bool reload = false)
    {
        // Without reload, asking for the current menu does nothing. For example, calling
        // GotoMenu(Options) twice builds Options only once.
        if (reload == false && CurrentMenu == whichmenu)
            return;
        Animator.GotoMenu(whichmenu);
        Positioner.PositionMenu(whichmenu);
        Spawner.SpawnMenu(whichmenu);
        _Scaler.ScaleMenu(whichmenu);
        CurrentMenu = whichmenu;
    }

    public static Menus GetCurrentMenu()
    {
        if (Instance == null)
            return Menus.MainMenu;
        return Instance.CurrentMenu;
    }
}
