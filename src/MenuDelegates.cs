/*
 * Static button handlers for the menus. Most of them call MenuSceneMan.GotoMenu with a menu, and
 * some pass true so the menu is rebuilt even when it is already showing. Others leave the menus
 * entirely: they open external pages in the browser, load the map-maker scene, change the
 * language, or act on a running match through the game manager and HostMatch. A few handlers chain
 * others, such as KickStarter showing the thanks menu and then opening a page, or Local preparing
 * a hosted local lobby before entering it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public static class MenuDelegates
{

    public static void GotoMainMenu()
    {
        MenuSceneMan.GotoMenu(Menus.MainMenu);
    }

    public static void Play()
    {
        MenuSceneMan.GotoMenu(Menus.PlayMenu);
    }
    /// <summary>
    /// Saving runs before the menu change, so the options menu appears only after SaveAllControls
    /// returns.
    /// </summary>
    public static void SavePrefsGotoOptions()
    {
        SaveAndLoadControlPrefs.SaveAllControls();
        Options();
    }

    public static void Options()
    {
        MenuSceneMan.GotoMenu(Menus.Options);
    }
    public static void ExtraStuff()
    {
        MenuSceneMan.GotoMenu(Menus.ExtraStuff);
    }
    public static void Audio()
    {
        MenuSceneMan.GotoMenu(Menus.Audio);
    }
    public static void Graphics()
    {
        MenuSceneMan.GotoMenu(Menus.Graphics);
    }
    public static void Language()
    {
        MenuSceneMan.GotoMenu(Menus.Language);
    }

    /// <summary>
    /// Does nothing until the version check has finished, so a press before then is silently
    /// ignored. After the check, an up-to-date build opens the online menu and an outdated one gets
    /// the old-version menu instead.
    /// </summary>
    public static void Online()
    {
        if (!CheckVersion.CheckedUpToDate)
            return;
        if (CheckVersion.UpToDate)
            MenuSceneMan.GotoMenu(Menus.Online);
        else
            MenuSceneMan.GotoMenu(Menus.OldVersionNoOnline);
    }

    public static void Custom()
    {
        MenuSceneMan.GotoMenu(Menus.CustomMatch);
    }

    /// <summary>
    /// Passing true makes ActualGotoMenu rebuild the menu even if it is already the current one.
    /// </summary>
    public static void Join()
    {
        MenuSceneMan.GotoMenu(Menus.Join, true);
    }

    public static void JoinTrue()
    {
        MenuSceneMan.GotoMenu(Menus.Join, true);
    }

    public static void JoinHostSpectate()
    {
        MenuSceneMan.GotoMenu(Menus.HostJoinSpectate, true);
    }

    public static void Account()
    {
        MenuSceneMan.GotoMenu(Menus.SwapAccount, true);
    }

    public static void ChangeName()
    {
        MenuSceneMan.GotoMenu(Menus.ChangeName, true);
    }

    public static void KeyBinds()
    {
        MenuSceneMan.GotoMenu(Menus.KeyBinds, true);
    }

    public static void ChooseAI()
    {
        MenuSceneMan.GotoMenu(Menus.ChooseAI, true);
    }

    public static void Extra()
    {
        MenuSceneMan.GotoMenu(Menus.KickStarter);
    }

    public static void Thanks()
    {
        MenuSceneMan.GotoMenu(Menus.Thanks);
    }

    public static void ThankPage()
    {
        MenuSceneMan.GotoMenu(Menus.ThankPeople);
    }

    public static void Customize()
    {
        MenuSceneMan.GotoMenu(Menus.CharacterCreator, true);
    }

    public static void Replays()
    {
        MenuSceneMan.GotoMenu(Menus.ReplayViewer, true);
    }

    /// <summary>
    /// Loads the map-maker scene by name instead of switching menus within this scene.
    /// </summary>
    public static void MapEditor()
    {
        SceneManager.LoadScene(Constants.SceneName_MapMaker);
    }

    public static void CharacterCreator()
    {
        // Passing false means a repeat press while this menu is showing does nothing, unlike
        // Customize, which rebuilds it.
        MenuSceneMan.GotoMenu(Menus.CharacterCreator, false);
    }

    public static void LinkDiscord()
    {
        Application.OpenURL("https://chat.example/invite/community");
    }

    public static void LinkKickStarter()
    {
        Application.OpenURL("https://crowdfunding.example/projects/game-extra");
    }

    public static void LinkSecret()
    {
        Application.OpenURL("https://chat.example/invite/secret");
    }
    public static void LinkItchio()
    {
        Application.OpenURL("https://store.example/game");
    }
    public static void LinkGamejolt()
    {
        Application.OpenURL("https://games.example/game");
    }

    /// <summary>
    /// After exiting the match, this sets the menu that MenuSceneMan.Awake opens on the next
    /// menu-scene load. That is MainMenu, unless ReplayViewer was already chosen, which is kept.
    /// The actual quit happens only when a BackAScene instance exists.
    /// </summary>
    public static void QuitMatch()
    {
        HostMatch.Exit();
        if (MenuSceneMan.WhichMenuToGoto != Menus.ReplayViewer)
            MenuSceneMan.WhichMenuToGoto = Menus.MainMenu;
        if (BackAScene.Instance == null)
            return;
        BackAScene.Instance.ActualQuit(true);
    }

    public static void ForfeitRound()
    {
        // Looks up the local player by this peer's ID and marks it dead if found. The in-match
        // menu is closed either way.
        Player MyPlayer = Refs.Ref.GetPlayer(MyGSManager.WhatsMyPeerID());
        if (MyPlayer != null)
            MyPlayer.Died();
        BackToMatch();
    }

    public static void BackToMatch()
    {
        InMatchMenu.ExitMenu();
        // Only a match with a recording triggers the playback-speed setter once the menu has
        // closed.
        if (Refs.Ref.GM._Match.Recording != null)
            ArenaRefs.Instance._PlayBack._SetRecordingPlaybackSpeed.Go();
    }

    public static void ExitGame()
    {
        Application.Quit();
    }

    public static void ControlsTweak()
    {
        Refs.Ref.GM.StartControlsTweak();
    }

    public static void KickStarter()
    {
        Thanks();
        LinkKickStarter();
    }

    public static void Tutorial()
    {
        HybridTutorial.TutorialButtonPressed();
    }

    public static void English()
    {
        ChangeLanguage(Languages.English);
    }

    public static void Portuguese()
    {
        ChangeLanguage(Languages.Portuguese);
    }

    public static void French()
    {
        ChangeLanguage(Languages.French);
    }

    public static void Spanish()
    {
        ChangeLanguage(Languages.Spanish);
    }

    /// <summary>
    /// The language is stored and saved before the menu reload. Reload is true because the language
    /// menu is already current, and without it nothing would be rebuilt.
    /// </summary>
    static void ChangeLanguage(Languages lang)
    {
        Constants.Language = lang;
        LoadSavedOptions.SaveLangauge();
        MenuSceneMan.GotoMenu(Menus.Language, true);
    }

    /// <summary>
    /// The match is marked hosted and local, and a new local lobby is created, before GotoLobby
    /// registers this player. BackMenu is set last, so BackOne from the lobby returns to the play
    /// menu.
    /// </summary>
    public static void Local()
    {
        MatchManager.Hosting();
        MatchManager.Local = true;
        AddPlayerToLocalLobby.NewLobby();
        GotoLobby();
        MenuSceneMan.Instance.BackMenu = Menus.PlayMenu;
    }

    public static void QuickMatch()
    {
        Refs.Ref.GM.StartSearch();
    }

    public static void HostCutomOneVOne()
    {
        HostMatch.HostACustomMatch();
    }

    public static void GotoLobby()
    {
        // Resets the map option to the arena default with no extra data, then registers this
        // player's match data before showing the lobby.
        MatchManager.IChangedAMapOption(DefaultMapType.Arena, null, null);
        MatchManager.PlayerArrived(PlayerMatchData.GetMyMatchData());
        MenuSceneMan.GotoMenu(Menus.Lobby);
    }

    public static void PlayAgain()
    {
        Refs.Ref.GM._Match.LocalRestartCommandGiven();
    }

    public static void Quit()
    {
        // Only in the new demo build, the menu scene is told to open on the event-mode lobby when
        // it next loads, before stepping back a scene.
        if (Constants.DemoBuild && Constants.NewDemoBuild)
            MenuSceneMan.WhichMenuToGoto = Menus.EventModeLobby;
        BackAScene.Escape();
    }
}
