// The controls screens: the key binds list, the tabbed tweak panel of the controls room (key binds,
// control scheme, tuning rows and reset), and the character creator.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildControlsPrefabs(Prefabs p)
    {
        // Bar and Float differ only in name; TweakPanel chooses which one a pref gets.
        p.ControlTweakBar = TweakRow<TweakControls>("ControlTweakBar");
        p.ControlTweakFloat = TweakRow<TweakControls>("ControlTweakFloat");
        p.ControlTweakBool = TweakRow<TweakControlBool>("ControlTweakBool");
        ResetAllConrtrolPrefs reset = Make.Template<ResetAllConrtrolPrefs>("ControlResetButton");
        Make.Button(reset.transform, "Reset controls", reset.ResetButtonPressed);
        p.ControlResetButton = reset.gameObject;
        p.MenuKeyBinds = BigMenu<ChangeKeyBinds>("MenuKeyBinds", null);
        // The standalone menu gets its own list; TweakPanel builds a second one for its key binds
        // tab.
        KeyBindsList(p.MenuKeyBinds.GetComponent<ChangeKeyBinds>());
        // This must come after the three rows and the reset button are set above, because the
        // panel instantiates them.
        p.TweakControls = TweakPanel(p);

        GameObject creator = BigMenu<CharacterCreatorMenu>("CharacterCreatorMenu", "Back");
        TapToChangeColor tap = creator.AddComponent<TapToChangeColor>().Fill("SpeechBubble");
        Make.Button(creator.transform, "Colour", tap.Tapped);
        Make.Button(creator.transform, "Body", creator.GetComponent<CharacterCreatorMenu>().NextBody);
        p.CharacterCreatorMenu = creator;
        // One object serves as both the creator menu and the customise screen.
        p.CustomizeCharacter = creator;
    }

    /// <summary>
    /// A tuning row: a slider (or a toggle) with its number, title and description.
    /// </summary>
    static GameObject TweakRow<T>(string name) where T : TweakControls
    {
        T row = Make.Template<T>(name).Fill("Tweaker", "Number", "Title", "Description");
        row.Tweaker.onValueChanged.AddPersistentListener(row.SliderMoved);
        // Only bool rows carry a toggle, and they still listen to their slider like every other
        // row.
        if (row is TweakControlBool toggle)
        {
            toggle.Fill("TheToggle");
            toggle.TheToggle.onValueChanged.AddPersistentListener(toggle.ToggleChanged);
        }
        return row.gameObject;
    }

    /// <summary>
    /// The key binds list with its row prefabs; the manager takes the next key for a row.
    /// </summary>
    static void KeyBindsList(ChangeKeyBinds changer)
    {
        PopulateKeybinds list = Make.Obj<PopulateKeybinds>("Keybinds", changer.transform);
        list.titleprefab = Make.Template<Text>("KeyBindTitle").gameObject;
        ChangeControlButton row = Make.Template<ChangeControlButton>("KeyBindRow").Fill("ControlText", "CurrentUsedKey");
        row.gameObject.AddComponent<Button>().onClick.AddPersistentListener(row.ButtonHit);
        list.keymapprefab = row.gameObject;
        changer.List = list;
        changer.PressAKey = Make.Text(changer.transform, "PressAKey", "Press a key").gameObject;
        // The prompt starts hidden.
        changer.PressAKey.SetActive(false);
    }

    /// <summary>
    /// The controls room's panel: tabs for key binds, control scheme and tuning, each opened by
    /// its tab button.
    /// </summary>
    static GameObject TweakPanel(Prefabs p)
    {
        AllControls panel = Make.Template<AllControls>("TweakControls");
        Transform t = panel.transform;

        ChangeKeyBinds keys = Make.Obj<ChangeKeyBinds>("KeyBinds", t);
        KeyBindsList(keys);

        Schemes schemes = Make.Obj<Schemes>("ControlScheme", t);
        var buttons = new System.Collections.Generic.List<SwitchControlScheme>();
        // There is one button per ControlSchemes value, in enum order, named and labelled with the
        // value's name, so a new value gets a button with no change here.
        foreach (ControlSchemes scheme in System.Enum.GetValues(typeof(ControlSchemes)))
        {
            SwitchControlScheme button = Make.Obj<SwitchControlScheme>(scheme.ToString(), schemes.transform).Fill("Outline");
            button.SwitchtoThisScheme = scheme;
            button.Outline.SetActive(false);
            button.gameObject.AddComponent<Button>().onClick.AddPersistentListener(button.ButtonPressed);
            Make.Text(button.transform, "Text", scheme.ToString());
            buttons.Add(button);
        }
        schemes.SchemeButtons = buttons.ToArray();

        GameObject tweaks = Make.Obj("Tweaks", t);
        foreach (ControlPrefs pref in Constants.GetAllControlFloats().Keys)
        {
            // CPint prefs get the bar row and every other float pref gets the float row; TweakRow
            // builds both rows the same way.
            GameObject row = Object.Instantiate(Constants.GetControlPrefType(pref) == ControlPrefsType.CPint ? p.ControlTweakBar : p.ControlTweakFloat, tweaks.transform);
            row.name = pref.ToString();
            row.AddComponent<ControlTweakRow>().Pref = pref;
        }
        foreach (ControlPrefs pref in Constants.GetAllControlBools().Keys)
        {
            GameObject row = Object.Instantiate(p.ControlTweakBool, tweaks.transform);
            row.name = pref.ToString();
            row.AddComponent<ControlTweakRow>().Pref = pref;
        }
        // The reset button comes last, after the float rows and then the bool rows.
        Object.Instantiate(p.ControlResetButton, tweaks.transform);

        // Both arrays run key binds, control scheme, tweaks, in that order.
        panel.Tabs = new[] { keys.gameObject, schemes.gameObject, tweaks };
        panel.TabButtons = new[]
        {
            Make.Button(t, "Key binds", panel.KeyBindsButtonPressed).gameObject.AddComponent<Image>(),
            Make.Button(t, "Control scheme", panel.ControlSchemeButtonPressed).gameObject.AddComponent<Image>(),
            Make.Button(t, "Tweaks", panel.TweaksButtonPressed).gameObject.AddComponent<Image>()
        };
        // Only the key binds tab shows at first.
        schemes.gameObject.SetActive(false);
        tweaks.SetActive(false);
        return panel.gameObject;
    }
}
