/*
 * Builds and drives a single on-screen menu at a time. SpawnMenu clears the children of
 * MenuParent, hides the menu scene's extra buttons, then calls one builder per menu type; each
 * builder records a BackMenu on MenuSceneMan.Instance and instantiates items stacked along Offset.
 * Navigable items go into CurrentMenu, and CurrentOption marks the highlighted one. Select,
 * MouseSelect, Activate and LeftRight forward input to that item and play a sound when it reports
 * a change. After a build, items are lifted if the last one reaches below the scene's lowest
 * allowed point, the title is shown or hidden, and the icon is moved onto the highlighted item.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuSpawner : MonoBehaviour
{
    public Transform MenuParent;
    public Vector3 Offset;
    /// <summary>
    /// Cursor icon: Highlight recolours it with the highlighted item's palette and moves it onto
    /// that item.
    /// </summary>
    public SpineColourer LazerGrrlIcon;
    public AudioSource SelectSFX;
    public AudioSource ActivateSFX;
    public AudioSource Negatory;
    /// <summary>
    /// Sprite sets for the three volume sliders. MenuVolControl.Init reads index 0 and index 1 of
    /// each, so every array needs at least two entries.
    /// </summary>
    public Sprite[] All;
    public Sprite[] Music;
    public Sprite[] SFX;
    /// <summary>
    /// Set only when SpawnMenu actually builds a menu, not on a dontspawn call. Highlight reads it
    /// to pick the icon scale.
    /// </summary>
    Menus CurrentMenuType;
    /// <summary>
    /// Menus listed here disable the title renderer after a build, and every other menu enables it.
    /// </summary>
    List<Menus> MenusWithoutTitle = new List<Menus>
    {
        Menus.ChooseAI,
        Menus.Join,
        Menus.ChangeName,
        Menus.KeyBinds,
        Menus.KickStarter,
        Menus.Thanks,
        Menus.HostJoinSpectate,
        Menus.Options,
        Menus.ThankPeople,
        Menus.CustomiseCharacter,
        Menus.Language,
        Menus.OldVersionNoOnline,
        Menus.Lobby,
        Menus.ReplayViewer,
        Menus.EventModeLobby,
        Menus.Audio,
        Menus.Graphics
    };
 
    /// <summary>
    /// Navigable items in spawn order, with inert titles left out. It stays null until the first
    /// SpawnMenu, which is why the input methods test for null as well as empty.
    /// </summary>
    List<MyMenuItem> CurrentMenu;
    /// <summary>
    /// Index into CurrentMenu, reset to 0 on every rebuild.
    /// </summary>
    int CurrentOption;
    public static MenuSpawner Instance;
    // Use this for initialization
    void Start()
    {
        Instance = this;
        // Gives the icon a fixed palette before any menu has been highlighted.
        LazerGrrlIcon.Colourize(Refs.Ref._playerColours.GetPalette(12));
    }

    /// <summary>
    /// Lets the current item react to Up or Down before the selection moves, then moves the
    /// highlight to the next or previous item with wrap-around.
    /// </summary>
    public void Select(bool down)
    {
        if(CurrentMenu ==null || CurrentMenu.Count<1)
        {
            return;
        }
        CurrentMenu[CurrentOption].Navigate(down? Direction.Down : Direction.Up);
        int pastOption =  CurrentOption;
        CurrentMenu[CurrentOption].Highlight(false);
        // Mathf.Repeat wraps both ways. With 3 items, option 2 moving down gives Repeat(3,3)=0,
        // and option 0 moving up gives Repeat(-1,3)=2.
        CurrentOption = (int)Mathf.Repeat(CurrentOption+(down?1:-1), CurrentMenu.Count);
        Highlight();
        // With a single item, Repeat(1,1)=0 leaves the index unchanged, so no sound plays.
        // Big-prefab menus hit this case.
        if(CurrentOption!=pastOption)
        {
            SelectSFX.Play();
        }
    }

    /// <summary>
    /// Expects a non-empty CurrentMenu and an index inside it. The select sound plays even when the
    /// index does not change.
    /// </summary>
    public void MouseSelect(int index)
    {
        CurrentMenu[CurrentOption].Highlight(false);
        CurrentOption = index;
        Highlight();
        SelectSFX.Play();
    }

    public void Activate()
    {
        if(CurrentMenu ==null || CurrentMenu.Count<1)
        {
            return;
        }
        // The sound depends on the item's result. MenuVolControl.Activate returns false, so
        // activating a volume slider is silent.
        if(CurrentMenu[CurrentOption].Activate())
        {
            ActivateSFX.Play();
        }
    }
    public void LeftRight(bool left)
    {
        if(CurrentMenu ==null || CurrentMenu.Count<1)
        {
            return;
        }
        // The item first receives the direction through Navigate, then the LeftRight call decides
        // whether the activate sound plays.
        CurrentMenu[CurrentOption].Navigate(left? Direction.Left : Direction.Right);
        if(CurrentMenu[CurrentOption].LeftRight(left))
        {
            ActivateSFX.Play();
        }
    }
    /// <summary>
    /// Order matters here. The old list is cleared first so builders append to an empty
    /// CurrentMenu. Items must exist before RaiseifTooLow measures them, and Highlight runs last on
    /// the rebuilt list. With dontspawn, the menu is only cleared: CurrentMenuType and the input
    /// focus stay as they were.
    /// </summary>
    public void SpawnMenu(Menus whichMenu, bool dontspawn = false)
    {
        DeleteCurrentMenu();
        DisableSpecials();
        if(dontspawn)
        {
            return;
        }
        CurrentMenuType = whichMenu;
        // Input is switched to menu control before any item is created.
        InputManager.SetControllingWhat(ControllingWhat.Menu);
        // A Menus value with no case here leaves CurrentMenu empty, but the title is still toggled
        // and Highlight returns early.
        switch (whichMenu)
        {
            case Menus.StartMenu:
                SpawnStartMenu();
                break;
            case Menus.MainMenu:
                SpawnmainMenu();
                break;
            case Menus.PlayMenu:
                SpawnPlayMenu();
                break;
            case Menus.Options:
                SpawnOptionsMenu(); 
                break;
            case Menus.WinLose:
                SpawnWinLoseMenu(); 
                break;
            case Menus.WinLoseQuitOnly:
                SpawnWinLoseOnlyQuitMenu();
                break;
            case Menus.Audio:
                SpawnAudioMenu();
               break;
            case Menus.Language:
                SpawnLanguageMenu();
                break;
            case Menus.Online:
                SpawnOnlineMenu();
                break;
            case Menus.CustomMatch:
                SpawnCustomMenu();
                break;
            case Menus.Join:
                SpawnJoinMenu(); 
                break;
            case Menus.ChangeName: 
                SpawnChangeNameMenu(); 
                break;
            case Menus.KeyBinds: 
                SpawnKeyBinds(); 
                break;
            case Menus.ChooseAI:
                SpawnChooseAI();
                break;
            case Menus.KickStarter:
                SpawnKickStarter();
                break;
            case Menus.Thanks:
                SpawnThanks();
                break;
            case Menus.HostJoinSpectate:
                SpawnJoinHostSpectate();
                break;
            case Menus.ThankPeople:
                SpawnThanksPeople();
                break;
            case Menus.CustomiseCharacter: 
                SpawnCustomize();
                break;
            case Menus.OldVersionNoOnline:
                SpawnOldVersion();
                break;
            case Menus.ExitGame:
                SpawnExitMenu();
                break;
            case Menus.HostGameOptions:
                SpawnHostExtraMenu();
                break;
            case Menus.ExitMatch:
                SpawnExitMatchMenu();
                break;
            case Menus.Lobby:
                SpawnLobbyMenu();
                break;
            case Menus.SwapAccount:
                SpawnAccountMenu();
                break;
            case Menus.ReplayViewer:
                SpawnReplayMenu();
                break;
            case Menus.ExtraStuff:
                SpawnExtraStuffMenu();
                break;
            case Menus.CharacterCreator:
                SpawnCharacterCreator();
                break;
            case Menus.EventModeLobby:
                SpawnEventModeLobby();
                break;
            case Menus.Graphics:
                SpawnGraphicsMenu();
                break;
        }
        // Inert title items are not in CurrentMenu, so this lift does not move them.
        RaiseifTooLow(whichMenu);
        EnableDisableTitle(whichMenu);
        Highlight();
    }

    /// <summary>
    /// Hides all four optional scene objects on every menu change. Builders such as SpawnmainMenu
    /// switch back on the ones they want. Without a MenuSceneMan this does nothing.
    /// </summary>
    void DisableSpecials()
    {
        if(MenuSceneMan.Instance ==null)
        {
            return;
        }

        if(MenuSceneMan.Instance.DiscordButton!=null)
        {
           MenuSceneMan.Instance.DiscordButton.SetActive(false);
        }
        if(MenuSceneMan.Instance.HeartButton!=null)
        {
            MenuSceneMan.Instance.HeartButton.SetActive(false);
        }
        if(MenuSceneMan.Instance.News!=null)
        {
            MenuSceneMan.Instance.News.SetActive(false);
        }
        if(MenuSceneMan.Instance.KickstarterPage!=null)
        {
            MenuSceneMan.Instance.KickstarterPage.SetActive(false);
        }
      
    }
    void DeleteCurrentMenu()
    {
        // Unity's Destroy takes effect at the end of the frame, so old children briefly coexist
        // with new ones. Replacing the list keeps navigation on the new items only.
        CurrentMenu = new List<MyMenuItem>();
        CurrentOption = 0;
        foreach (Transform child in MenuParent)
        {
            Destroy(child.gameObject);
        }
    }
    /// <summary>
    /// Uses the last item's Bottom as the measure. If it is below the scene's lowest point, every
    /// listed item is translated up by the gap.
    /// </summary>
    void RaiseifTooLow(Menus whichMenu)
    {
        if (whichMenu == Menus.KickStarter)
        {
            return;
        }
        if (MenuSceneMan.Instance == null)
        {
            return;
        }
        if(CurrentMenu.Count<1 || CurrentMenu[CurrentMenu.Count-1].Bottom ==null)
        {
            return;
        }
        // For example, a lowest point at y=-3 and a Bottom at y=-4.5 give Challenge=1.5, and each
        // item moves 1.5 along its own y axis. A Bottom at or above the limit gives Challenge<=0,
        // so nothing moves.
        float Challenge = MenuSceneMan.Instance.Positioner.LowestPointForMenu.transform.position.y - CurrentMenu[CurrentMenu.Count-1].Bottom.position.y;
        if(Challenge>0)
        {
            foreach (var item in CurrentMenu)
            {
                item.transform.Translate(0, Challenge, 0);
            }
        }
    }
    void EnableDisableTitle(Menus whichmenu)
    {
        if (MenuSceneMan.Instance == null)
        {
            return;
        }
        if(MenuSceneMan.Instance.Animator.TitleRen ==null)
        {
            return;
        }
        if (MenusWithoutTitle.Contains(whichmenu))
        {
            MenuSceneMan.Instance.Animator.TitleRen.enabled = false;
        }
        else
        {
            MenuSceneMan.Instance.Animator.TitleRen.enabled = true;
        }
    }
    /// <summary>
    /// Recolours the icon with the item's own palette index, places the icon at the item, then
    /// highlights the item. The KickStarter menu gets a smaller fixed icon scale.
    /// </summary>
    void Highlight()
    {
        if(CurrentMenu==null || CurrentMenu.Count<1)
        {
            return;
        }
        LazerGrrlIcon.Colourize(Refs.Ref._playerColours.GetPalette(CurrentMenu[CurrentOption].ColorPaletteIndex));
        LazerGrrlIcon.transform.position = CurrentMenu[CurrentOption].transform.position;
        CurrentMenu[CurrentOption].Highlight(true);
        if(CurrentMenuType == Menus.KickStarter)
        {
            LazerGrrlIcon.transform.localScale = new Vector3(0.10738224f,0.10738224f, 1);
        }
        else
        {
            LazerGrrlIcon.transform.localScale = new Vector3(0.1754022f,0.1754022f, 1);
        }
    }
    void HighLightAll()
    {
        foreach (MyMenuItem item in CurrentMenu)
        {
            item.Highlight(true,true);
        }
    }
    void SpawnStartMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.ExitGame;
        // Slot 0 puts this single item at MenuParent's position.
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Start),new EmptyCallback
            (MenuDelegates.GotoMainMenu),0);
    }
    void SpawnmainMenu()
    {
        // DisableSpecials hid these objects just before this call. The Discord entry is an item
        // with its own prefab rather than the scene button.
        MenuSceneMan.Instance.HeartButton.SetActive(true);
        MenuSceneMan.Instance.News.SetActive(true);
        MenuSceneMan.Instance.BackMenu = Menus.ExitGame;
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Play),new EmptyCallback
            (MenuDelegates.Play),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Tutorial),new EmptyCallback
        (MenuDelegates.Tutorial),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Extra),new EmptyCallback
        (MenuDelegates.ExtraStuff),2);
        SpawnMenuItem("discord",new EmptyCallback(MenuDelegates.LinkDiscord),3,Refs.Ref._Prefabs.MenuItemPrefabDiscord);
    }
    void SpawnTuteOnlyMain()
    {
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Tutorial),new EmptyCallback
        (MenuDelegates.Tutorial),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Options),new EmptyCallback
        (MenuDelegates.Options),1);
    }
    void SpawnExtraStuffMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Replays),new EmptyCallback
            (MenuDelegates.Replays),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.MapMaker),new EmptyCallback
        (MenuDelegates.MapEditor),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Options),new EmptyCallback
        (MenuDelegates.Options),2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.GotoMainMenu),3);
    }
    void SpawnExitMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        // The inert title takes slot 0 but is not added to CurrentMenu. "Yes" therefore becomes
        // option 0 and is highlighted first, even though the title shares its callback.
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.ExitGame),new EmptyCallback
            (MenuDelegates.ExitGame),0,null,1f,true);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Yes),new EmptyCallback
        (MenuDelegates.ExitGame),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.No),new EmptyCallback
        (MenuDelegates.GotoMainMenu),2);
        
    }
    void SpawnPlayMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
      
         // Slots 0 to 3 stack the items one Offset apart. Back runs GotoMainMenu, the same target
         // recorded as BackMenu.
         SpawnMenuItem(Constants.GetRandomString(RandomStrings.Online),new EmptyCallback
        (MenuDelegates.Online),0);
        
         SpawnMenuItem(Constants.GetRandomString(RandomStrings.Local),new EmptyCallback
        (MenuDelegates.Local),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.VSAI),new EmptyCallback
        (MenuDelegates.ChooseAI),2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.GotoMainMenu),3);
    }
    void SpawnPlayMenuAndroid()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Online),new EmptyCallback
            (MenuDelegates.Online),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.VSAI),new EmptyCallback
        (MenuDelegates.ChooseAI),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.GotoMainMenu),2);
    }
    void SpawnOnlineMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.PlayMenu;
        // Back here runs MenuDelegates.Play, matching the PlayMenu recorded as BackMenu.
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.QuickMatch),new EmptyCallback
        (MenuDelegates.QuickMatch),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Join),new EmptyCallback
        (MenuDelegates.Join),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Host),new EmptyCallback
        (MenuDelegates.HostCutomOneVOne),2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.Play),3);
    }
    void SpawnCustomMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Online;
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Join),new EmptyCallback
        (MenuDelegates.Join),0);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Host),new EmptyCallback
        (MenuDelegates.HostCutomOneVOne),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.Online),2);
    }
    void SpawnHostExtraMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.PlayMenu;
        // A big menu is one whole prefab counted as a single CurrentMenu entry. CurrentOption
        // stays 0, and all input goes to that prefab's MyMenuItem.
        SpawnBigMenu(Refs.Ref._Prefabs.ExtraHostGame);
    }
    void SpawnLobbyMenu()
    {
        // Starts the chill music before the lobby prefab is created.
        MenuSceneMan.Instance.Music.StartChillMusic();
        MenuSceneMan.Instance.BackMenu = Menus.Online;
        SpawnBigMenu(Refs.Ref._Prefabs.LobbyMenu);
    }
    void SpawnAccountMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnBigMenu(Refs.Ref._Prefabs.AccountMenu);
    }
      void SpawnReplayMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.ExtraStuff;
        SpawnBigMenu(Refs.Ref._Prefabs.ReplayMenu);
    }
    void SpawnJoinMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Online;
        SpawnBigMenu(Refs.Ref._Prefabs.MenuJoin);
    }
    void SpawnJoinHostSpectate()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.JoinHostSpectate);
    }
      void SpawnChangeNameMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnBigMenu(Refs.Ref._Prefabs.MenuChangeUserName);
    }
      void SpawnKeyBinds()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnBigMenu(Refs.Ref._Prefabs.MenuKeyBinds);
    }
    void SpawnChooseAI()
    {
        MenuSceneMan.Instance.BackMenu = Menus.PlayMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.MenuChooseAI);
    }
      void SpawnKickStarter()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.MenuKickstarter);
    }
      void SpawnThanks()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.Thanks);
    }
     void SpawnOldVersion()
    {
        MenuSceneMan.Instance.BackMenu = Menus.PlayMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.OldVersionNoOnline);
    }
      void SpawnThanksPeople()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.ThanksPeople);
    }
     void SpawnCustomize()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnBigMenu(Refs.Ref._Prefabs.CustomizeCharacter);
    }

    void SpawnCharacterCreator()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnBigMenu(Refs.Ref._Prefabs.CharacterCreatorMenu);
    }

    void SpawnEventModeLobby()
    {
        MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
        SpawnBigMenu(Refs.Ref._Prefabs.EventModeLobby);
    }
    void SpawnOptionsMenu()
    {
        float menuScale = 1f;
        MenuSceneMan.Instance.BackMenu = Menus.ExtraStuff;
        // Sets the static return target used by CharacterCreatorMenu, so leaving the creator comes
        // back to Options.
        CharacterCreatorMenu.BackMenu = Menus.Options;
        
        // menuScale 1 means SpawnMenuItem neither resizes items nor changes their spacing.
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Graphics),new EmptyCallback
        (MenuDelegates.Graphics),0, null, menuScale);
        
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Audio),new EmptyCallback
        (MenuDelegates.Audio),1, null, menuScale);

        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Language),new EmptyCallback
        (MenuDelegates.Language),2, null, menuScale);
        
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Controls),new EmptyCallback
        (MenuDelegates.ControlsTweak),3, null, menuScale);
         SpawnMenuItem(Constants.GetRandomString(RandomStrings.Account),new EmptyCallback
        (MenuDelegates.Account),4, null, menuScale);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.CustomizeChar),new EmptyCallback
        (MenuDelegates.Customize),5, null, menuScale);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.GotoMainMenu),6, null, menuScale);
        
    }
    void SpawnOptionsMenuAndroid()
    {
        float menuScale = 1f;
        
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Audio),new EmptyCallback
        (MenuDelegates.Audio),0, null, menuScale);

        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Language),new EmptyCallback
        (MenuDelegates.Language),1, null, menuScale);
        
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Controls),new EmptyCallback
        (MenuDelegates.ControlsTweak),2, null, menuScale);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.CustomizeChar),new EmptyCallback
        (MenuDelegates.Customize),3, null, menuScale);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.GotoMainMenu),4, null, menuScale);
        
    }
    void SpawnOptionsPelraZo()
    {
         MenuSceneMan.Instance.BackMenu = Menus.MainMenu;
         SpawnMenuItem(Constants.GetRandomString(RandomStrings.Audio),new EmptyCallback
        (MenuDelegates.Audio),0);

        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Language),new EmptyCallback
        (MenuDelegates.Language),1);
        
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Controls),new EmptyCallback
        (MenuDelegates.ControlsTweak),2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.CustomizeChar),new EmptyCallback
        (MenuDelegates.Customize),3);

    }
    void SpawnLanguageMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.English),new EmptyCallback
            (MenuDelegates.English),0);

        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Spanish),new EmptyCallback
        (MenuDelegates.Spanish),1);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Portuguese),new EmptyCallback
        (MenuDelegates.Portuguese),2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.French),new EmptyCallback
        (MenuDelegates.French),3);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.Options),4);
    }
       void SpawnGraphicsMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        // The checkbox at slot 0 is shrunk to 0.6. Back uses scale 1 at slot 1, so it sits one
        // full Offset from MenuParent.
        SpawnCheckbox("screenshake",0, ControlPrefs.ScreenShake,0.6f);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.SavePrefsGotoOptions),1);
    }
    void SpawnAudioMenu()
    {
        MenuSceneMan.Instance.BackMenu = Menus.Options;
        // Each slider gets its sprite pair and the name of the mixer parameter it controls, read
        // back on Init.
        SpawnVolumeControl(All,Constants.PPMasterVolume,0);
        SpawnVolumeControl(Music,Constants.PPMusicVolume,1);
        SpawnVolumeControl(SFX,Constants.PPSFXVolume,2);
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),
        new EmptyCallback(MenuDelegates.Options),3);
    }
    void SpawnWinLoseMenu()
    {
        // In a demo build during a Demo-type match, nothing is spawned. CurrentMenu stays empty,
        // so every input method returns early.
        if(Constants.DemoBuild)
        {
            if(Refs.Ref.GM._Match!=null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Demo)
            {
                return;
            }
        }
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Again),new EmptyCallback
        (MenuDelegates.PlayAgain),0,null,1f,false,true);

        if(ShouldISpawnBackButton())
        {
            SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
            (MenuDelegates.Quit),1,null,1f,false,true);
        }
     
        
    }

    /// <summary>
    /// NewDemoBuild always shows Back. Otherwise, a DemoBuild during a Local match hides it, and
    /// every other case shows it.
    /// </summary>
    bool ShouldISpawnBackButton()
    {
        if(Constants.NewDemoBuild)
        {
            return true;
        }
        if(Constants.DemoBuild)
        {
            if(Refs.Ref.GM._Match!=null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Local)
            {
                return false;
            }
        }
        return true;
    }
    void SpawnWinLoseOnlyQuitMenu()
    {
        // The single item is placed at slot 1, one Offset below MenuParent, yet it is option 0 in
        // CurrentMenu.
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.Quit),1,null,1f,false,true);

    }
    void SpawnExitMatchMenu()
    {
        // The second item says Concede, or RetryMap during a tutorial match.
        string whichword = Constants.GetRandomString(RandomStrings.Concede);
        if(Refs.Ref.GM._Match !=null && Refs.Ref.GM._Match.ProperTutorial)
        {
               whichword = Constants.GetRandomString(RandomStrings.RetryMap);;
        }
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Quit),new EmptyCallback
        (MenuDelegates.QuitMatch),0,null,1f,false,true);
        // Spectators and replay playback get no forfeit item. Back keeps slot 2, which leaves a
        // gap, and becomes option 1.
        if(!MatchManager.AmISpectator() && Refs.Ref.GM._Match.Recording ==null)
        {
            SpawnMenuItem(whichword,new EmptyCallback
            (MenuDelegates.ForfeitRound),1,null,1f,false,true);
        }
        SpawnMenuItem(Constants.GetRandomString(RandomStrings.Back),new EmptyCallback
        (MenuDelegates.BackToMatch),2,null,1f,false,true);

        
    }

    /// <summary>
    /// Position is MenuParent.position + Offset*num*scale. For example, with Offset (0,-1,0), num 2
    /// and scale 0.6, the item lands 1.2 units below the parent.
    /// </summary>
    void SpawnMenuItem(string txt, EmptyCallback del, int num,GameObject prefab = null,float scale=1f, bool inertTitle = false, bool arena = false)
    {
        GameObject whichOne = Refs.Ref._Prefabs.MenuItemPrefab;
        if(prefab !=null)
        {
            whichOne = prefab;
        }
        MyMenuItem newbutton = Instantiate(whichOne, MenuParent.position+(Offset*num*scale), Quaternion.identity,MenuParent).GetComponent<MyMenuItem>();
        if(scale!=1)
        {
            newbutton.transform.localScale *= scale;
        }
        // Inert titles are displayed but never added. Init still gets Count-1, which for a title
        // is the previous item's index, or -1 when the title comes first.
        if(!inertTitle)
        {
            CurrentMenu.Add(newbutton);
        }
        newbutton.Init(txt,del,inertTitle,CurrentMenu.Count-1);
        // The camera is assigned only when the item has a Canvas and UICamera.Instance with a Cam
        // exists. Otherwise it is skipped silently.
        if(arena)
        {
            Canvas can = newbutton.GetComponent<Canvas>();
            if(can!=null)
            {
                if(UICamera.Instance !=null)
                {
                    if(UICamera.Instance.Cam!=null)
                    {
                        can.worldCamera = UICamera.Instance.Cam;
                    }
                   
                }
            }
        }
    }

       /// <summary>
       /// Creates a bool item with no callback. Its child TweakControlBool is told which
       /// ControlPrefs value it toggles, so the prefab must contain one.
       /// </summary>
       void SpawnCheckbox(string txt, int num,ControlPrefs whattochange,float scale=1)
    {
        GameObject GO = Instantiate(Refs.Ref._Prefabs.MenuItemBoolPrefab, MenuParent.position+(Offset*num*scale), Quaternion.identity,MenuParent);
        MyMenuItem backbutton =GO.GetComponent<MyMenuItem>();
        if(scale!=1)
        {
            backbutton.transform.localScale *= scale;
        }
        CurrentMenu.Add(backbutton);
        backbutton.Init(txt,null,false,CurrentMenu.Count-1);
       GO.GetComponentInChildren<TweakControlBool>().Init(whattochange);
    }

      /// <summary>
      /// The slider ignores scale and is initialised, which reads the mixer, before it joins
      /// CurrentMenu.
      /// </summary>
      void SpawnVolumeControl(Sprite[] sprites, string volname,int num)
    {
        MenuVolControl backbutton =Instantiate(Refs.Ref._Prefabs.MenuVolumePrefab, MenuParent.position+(Offset*num), Quaternion.identity,MenuParent).GetComponent<MenuVolControl>();
        backbutton.Init(sprites,volname);
        CurrentMenu.Add(backbutton);
    }

    /// <summary>
    /// Instantiate with only a parent keeps the prefab's own local placement instead of using an
    /// Offset slot.
    /// </summary>
    void SpawnBigMenu(GameObject prefab)
    {
        CurrentMenu.Add(Instantiate(prefab, MenuParent).GetComponent<MyMenuItem>());
    }
}
