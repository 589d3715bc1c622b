// The lobby screen: the map tabs and list, the procedural options, the game options, the ready,
// add-player and back buttons, the chat, and the area where the map shows.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static GameObject LobbyMenu()
    {
        BigMenuItem item = Make.Template<BigMenuItem>("LobbyMenu");
        Transform t = item.transform;
        Lobby lobby = item.gameObject.AddComponent<Lobby>();

        lobby.MapList = Make.Obj<PopulateDefaultMapsList>("MapList", t).Fill("Content");
        // The editor's load list uses the same item template.
        lobby.MapList.MapItemTemplate = MapItemTemplate();

        lobby.PCGOptions = Make.Obj<PCGMapOptionsUI>("PCGOptions", t).Fill("OptionsUI");
        Transform options = lobby.PCGOptions.OptionsUI.transform;
        lobby.PCGOptions.Fill(options, "SymX", "SymY");
        // Both symmetry toggles start on.
        lobby.PCGOptions.SymX.isOn = lobby.PCGOptions.SymY.isOn = true;
        // Whole numbers from 2 to 30, starting at 16.
        lobby.PCGOptions.Nodes = Slider(options, "Nodes", 2, 30, 16);
        lobby.PCGOptions.Walls = Slider(options, "Walls", 0, 40, 10);
        lobby.PCGOptions.HomeNodes = Slider(options, "HomeNodes", 0, 4, 1);
        lobby.PCGOptions.HomeNodeDist = Slider(options, "HomeNodeDist", 1, 6, 2);
        Make.Button(options, "Generate", lobby.PCGOptions.Generate);
        Make.Button(options, "Randomise", lobby.PCGOptions.Randomise);
        // The procedural options start hidden.
        lobby.PCGOptions.OptionsUI.SetActive(false);

        // Random is no entry of the list but a choice of its own beside it.
        MapMenuItem random = Make.Obj<MapMenuItem>("Random", t).Fill("MapName", "BG", "MapPic");
        random.whichami = DefaultMapType.Random;
        random.MapName.text = DefaultMapData.GetDefaultMapName(DefaultMapType.Random);
        random.gameObject.AddComponent<Button>().onClick.AddPersistentListener(random.Select);

        // There is one button per tab, in this order, each named and labelled like "Default maps".
        foreach (MapTabs tab in new[] { MapTabs.Default, MapTabs.Procedural, MapTabs.Custom })
        {
            MapTabButton tabButton = Make.Obj<MapTabButton>(tab + " maps", t).Fill("Outline");
            tabButton.Tab = tab;
            Button b = tabButton.gameObject.AddComponent<Button>();
            b.onClick.AddPersistentListener(tabButton.ButtonPressed);
            Make.Text(b.transform, "Text", tab + " maps");
        }

        ReadyButton ready = Make.Obj<ReadyButton>("ReadyButton", t);
        ready.ReadyLaunchButton = Make.Button(t, "Ready", ready.ButtonHit);
        ready.ReadyLaunchButtonText = ready.ReadyLaunchButton.GetComponentInChildren<Text>();
        // The ready button is the item's starter.
        item.Starter = ready.ReadyLaunchButton.gameObject;
        Make.Button(t, "Add player", AddPlayerToLocalLobby.AddOne);
        Make.Button(t, "Back", Lobby.QuitLobby);
        BackToEditorButton toEditor = Make.Obj<BackToEditorButton>("BackToEditorButton", t).Fill("SaveMapAsButtonGOB");
        toEditor.ButtonGOB = Make.Button(toEditor.transform, "Back to editor", toEditor.ButtonHit).gameObject;
        // The back-to-editor button starts hidden.
        toEditor.ButtonGOB.SetActive(false);

        GameOptionsButton gameOptions = Make.Obj<GameOptionsButton>("GameOptionsButton", t);
        gameOptions.gameObject.AddComponent<Button>().onClick.AddPersistentListener(gameOptions.GameOptionsButtonPressed);
        gameOptions.GameOptionsMan = GameOptionsPanel(t);

        MapDisplayArea area = Make.Obj<MapDisplayArea>("MapDisplayArea", t).Fill("canvas");
        ((RectTransform)area.gameObject.AddComponent<RectTransform>()).sizeDelta = new Vector2(12, 8);
        // 19.2 by 10.8 is a 16:9 shape, inside a display area of 12 by 8.
        area.canvas.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(19.2f, 10.8f);

        TextChat chat = Make.Obj<TextChat>("TextChat", t).Fill("TextParent", "Input", "scrollRect", "TinyBeep");
        chat.TextPrefab = Make.Template<Text>("ChatLine").gameObject;
        return item.gameObject;
    }

    static GameObject MapItemTemplate()
    {
        MapMenuItem map = Make.Template<MapMenuItem>("MapItem").Fill("MapName", "BG", "MapPic");
        // Only the selected item shows it.
        map.BG.enabled = false;
        map.gameObject.AddComponent<Button>().onClick.AddPersistentListener(map.Select);
        return map.gameObject;
    }

    /// <summary>
    /// The range is set before the value: with the slider's default 0 to 1 range, a start value of
    /// 16 would clamp to 1. With wholeNumbers on, the value is also rounded.
    /// </summary>
    static Slider Slider(Transform parent, string name, float min, float max, float value)
    {
        Slider s = Make.Obj<Slider>(name, parent);
        s.minValue = min;
        s.maxValue = max;
        s.wholeNumbers = true;
        s.value = value;
        return s;
    }

    static GameOptionsManager GameOptionsPanel(Transform parent)
    {
        GameOptionsManager manager = Make.Obj<GameOptionsManager>("GameOptions", parent).Fill("RotateLazers", "ExclusionZonesGoOnDeath", "BlocksGoOnDeath");
        manager.MaxLazerSize = Slider(manager.transform, "MaxLazerSize", 1, 4, 2);
        // The panel starts hidden; the lobby and the editor each give it a GameOptionsButton.
        manager.gameObject.SetActive(false);
        return manager;
    }
}
