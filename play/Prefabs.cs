// The prefabs the game instantiates, built in code as inactive-in-scene templates; art is a blank
// placeholder.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Creates the Prefabs component under the persistent object and fills its slots. The Build
    /// calls set their own slots on p, while the other helpers return a GameObject to store.
    /// </summary>
    static Prefabs BuildPrefabs(Transform persistant)
    {
        Prefabs p = Make.Obj<Prefabs>("Prefabs", persistant);
        p.Colours = Colours();
        p.MenuItemPrefab = MenuItem("MenuItemPrefab");
        p.MenuItemPrefabDiscord = MenuItem("MenuItemPrefabDiscord");
        p.MenuItemBoolPrefab = MenuItemBool();
        p.MenuVolumePrefab = MenuVolume();
        p.Thanks = BigMenu<ThanksMenu>("Thanks", "BackButtonPressed");
        p.ThanksPeople = ThanksPeople();
        p.Intertitle = Intertitle();
        p.MenuChooseAI = ChooseAI();
        BuildMatchPrefabs(p);
        BuildEditorPrefabs(p);
        p.LobbyMenu = LobbyMenu();
        p.ReplayMenu = ReplayMenu();
        BuildControlsPrefabs(p);
        BuildOnlinePrefabs(p);
        BuildEventPrefabs(p);
        BuildTutorialPrefabs(p);
        p.UIPopupMessage = Make.Template<UIMessagePopup>("UIPopupMessage").Fill("MessageText").gameObject;
        SaveMapModal modal = Make.Template<SaveMapModal>("EnterMapNameModal").Fill("Input", "ErrorText");
        // Save map and Cancel call the modal's own handlers.
        Make.Button(modal.transform, "Save map", modal.SaveButtonPressed);
        Make.Button(modal.transform, "Cancel", modal.CancelButtonPressed);
        p.EnterMapNameModal = modal.gameObject;
        return p;
    }

    /// <summary>
    /// Fifteen player colours; 11 is the neutrals' grey.
    /// </summary>
    static GameObject Colours()
    {
        playerColours c = Make.Template<playerColours>("Colours");
        c.Players = new ColourPalette[15];
        for (int i = 0; i < c.Players.Length; i++)
        {
            // Hue steps evenly by i/15, with saturation 0.8 and value 0.7, and the second colour
            // lies halfway to white; for example, i = 5 gives hue 1/3, which is (0.14, 0.7, 0.14),
            // and (0.57, 0.85, 0.57).
            Color baseColour = Color.HSVToRGB(i / 15f, 0.8f, 0.7f);
            c.Players[i] = new ColourPalette(baseColour, Color.Lerp(baseColour, Color.white, 0.5f));
        }
        // Index 11 is then overwritten with grey, and Neutrals is given that same palette.
        c.Players[11] = new ColourPalette(Color.gray, new Color(0.8f, 0.8f, 0.8f));
        c.Neutrals = c.Players[11];
        c.TargetDummy = new ColourPalette(Color.white, Color.white);
        c.MenuHighlighted = new Color(1, 1, 1, 1);
        // An unhighlighted box is white at half alpha, while a highlighted one is opaque white.
        c.MenuBoxUnhighlighted = new Color(1, 1, 1, 0.5f);
        return c.gameObject;
    }

    /// <summary>
    /// Shared by all three menu item kinds: each one gets its named parts, a bottom half a unit
    /// down, and a Button whose click calls MouseClick.
    /// </summary>
    static T MenuItemParts<T>(string name) where T : MyMenuItem
    {
        T item = Make.Template<T>(name);
        item.Fill("Text", "Box", "BlackBox", "Bottom", "_Canvas");
        item.Bottom.localPosition = new Vector3(0, -0.5f, 0);
        Button click = item.gameObject.AddComponent<Button>();
        click.onClick.AddPersistentListener(item.MouseClick);
        return item;
    }

    static GameObject MenuItem(string name)
    {
        return MenuItemParts<MyMenuItem>(name).gameObject;
    }

    static GameObject MenuItemBool()
    {
        MyMenuItem item = MenuItemParts<MyMenuItem>("MenuItemBoolPrefab");
        // The bool item adds a toggle row, and a change to the toggle calls the row's
        // ToggleChanged.
        item.BoolTweak = Make.Obj<TweakControlBool>("BoolTweak", item.transform).Fill("TheToggle");
        item.BoolTweak.TheToggle.onValueChanged.AddPersistentListener(item.BoolTweak.ToggleChanged);
        return item.gameObject;
    }

    static GameObject MenuVolume()
    {
        MenuVolControl item = MenuItemParts<MenuVolControl>("MenuVolumePrefab");
        // The volume item adds its on, off, speaker, mask and sprite-box parts to the shared ones.
        item.Fill("On", "Off", "Speaker", "Mask", "Spritebox");
        return item.gameObject;
    }

    /// <summary>
    /// A screen of its own (a big menu) with a Back button that calls the screen's method.
    /// </summary>
    static GameObject BigMenu<T>(string name, string back) where T : MonoBehaviour
    {
        BigMenuItem item = Make.Template<BigMenuItem>(name);
        T screen = item.gameObject.AddComponent<T>();
        // A null name binds the static BackOne. Any other name binds that instance method on the
        // new screen through Delegate.CreateDelegate, which throws ArgumentException if T has no
        // parameterless void method of that name; ThanksMenu, for example, is given
        // BackButtonPressed.
        UnityEngine.Events.UnityAction backAction = back == null ? MenuSceneMan.BackOne
            : (UnityEngine.Events.UnityAction)System.Delegate.CreateDelegate(typeof(UnityEngine.Events.UnityAction), screen, back);
        Button backButton = Make.Button(item.transform, "Back", backAction);
        // Back is the screen's Starter.
        item.Starter = backButton.gameObject;
        return item.gameObject;
    }

    static GameObject ThanksPeople()
    {
        GameObject menu = BigMenu<ThanksPeopleMenu>("ThanksPeople", "BackButtonPressed");
        ThanksPeopleMenu thanks = menu.GetComponent<ThanksPeopleMenu>().Fill("ContentParent");
        OneThankPrefab one = Make.Obj<OneThankPrefab>("OneThank", menu.transform).Fill("Name", "Description");
        thanks.OneThankGob = one.gameObject;
        return menu;
    }

    /// <summary>
    /// The VS AI screen: a button for each bot the menu offers.
    /// </summary>
    static GameObject ChooseAI()
    {
        BigMenuItem item = Make.Template<BigMenuItem>("MenuChooseAI");
        GameObject first = null;
        foreach (AIPersonas persona in new[] { AIPersonas.Normal, AIPersonas.SuperBot, AIPersonas.Defender, AIPersonas.CheezMaster, AIPersonas.Dueler, AIPersonas.Acmebot })
        {
            AIPersonas which = persona;
            // Each button is labelled with its persona's name and starts an AI match against that
            // persona.
            Button b = Make.Button(item.transform, AIPersonalities.GetPersonality(persona).Name, () => Refs.Ref.GM.StartAIMatch(which));
            first = first ?? b.gameObject;
        }
        Make.Button(item.transform, "Back", MenuSceneMan.BackOne);
        // The Starter is the first button made, which is Normal's.
        item.Starter = first;
        return item.gameObject;
    }

    /// <summary>
    /// The replay list: an item (copied for each saved replay) that plays its replay, the folder
    /// button and Back.
    /// </summary>
    static GameObject ReplayMenu()
    {
        GameObject menu = BigMenu<ViewReplays>("ReplayMenu", null);
        ViewReplays view = menu.GetComponent<ViewReplays>().Fill("ContentParent", "DayDividerMenuItemOriginal");
        ReplayMenuItem item = Make.Obj<ReplayMenuItem>("ReplayItem", menu.transform).Fill("Title", "TimeTxt", "DateTxt", "MapName");
        // The replay row kept as the original calls its own ButtonHit when clicked.
        item.gameObject.AddComponent<Button>().onClick.AddPersistentListener(item.ButtonHit);
        view.ReplayMenuItemOriginal = item.gameObject;
        // OpenReplayFolder sits on the screen itself, and the folder button calls its
        // OpenTheFolder.
        OpenReplayFolder folder = menu.AddComponent<OpenReplayFolder>();
        Make.Button(menu.transform, "Open folder", folder.OpenTheFolder);
        return menu;
    }

    static GameObject Intertitle()
    {
        // The intertitle is a template with a title text and a subtitle text.
        return Make.Template<Intertitle>("Intertitle").Fill("TitleTxt", "SubtitleTxt").gameObject;
    }
}
