// Event mode: the chooser of the event switches, and the event lobby with its steps (how many
// players, the game mode, the map).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildEventPrefabs(Prefabs p)
    {
        EventModeChooser chooser = Make.Template<EventModeChooser>("SwitchEventMode");
        Make.Button(chooser.transform, "Normal", chooser.Normal);
        Make.Button(chooser.transform, "Classic event mode", chooser.ClassicEventMode);
        Make.Button(chooser.transform, "New event mode", chooser.NewEventMode);
        Make.Button(chooser.transform, "Test event lobby", chooser.TestEventLobby);
        Make.Button(chooser.transform, "Back", chooser.Back);
        p.SwitchEventMode = chooser.gameObject;

        BigMenuItem item = Make.Template<BigMenuItem>("EventModeLobby");
        EventModeLobby lobby = item.gameObject.AddComponent<EventModeLobby>().Fill("Canvas", "Title");
        lobby.BigMenu = item;
        lobby.BackButton = Make.Button(item.transform, "Back", lobby.PreviousBit).gameObject;
        lobby.BitsPrefabs = new[] { PlayerCountStep(), GameModeStep(), ChooseMapStep() };
        p.EventModeLobby = item.gameObject;
    }

    /// <summary>
    /// The first step: a button for each number of players, which sets it and moves on.
    /// </summary>
    static GameObject PlayerCountStep()
    {
        GameObject step = Make.Template("HowManyPlayers");
        for (int n = 1; n <= 6; n++)
        {
            int players = n;
            Make.Button(step.transform, n + (n == 1 ? " player" : " players"), () =>
            {
                EventModeLobby.NumPlayers = players;
                EventModeLobby.Instance.NextBit();
            });
        }
        return step;
    }

    static GameObject GameModeStep()
    {
        EventModeGameMode mode = Make.Template<EventModeGameMode>("EventModeGameMode");
        mode.ButtonOne = Make.Button(mode.transform, "Free for all", mode.FFAPressed).gameObject;
        Make.Button(mode.transform, "Teams", mode.TeamsPressed);
        return mode.gameObject;
    }

    /// <summary>
    /// The map step: its list fills from the map button inside it, which goes once the list is made.
    /// </summary>
    static GameObject ChooseMapStep()
    {
        EventModeChooseMap choose = Make.Template<EventModeChooseMap>("EventModeChooseMap").Fill("MapsParent");
        choose.Populator = Make.Obj<PopulateDefaultMapsList>("Populator", choose.transform);
        choose.Populator.Event = true;
        choose.Populator.Content = choose.MapsParent;
        MapMenuItem button = Make.Obj<MapMenuItem>("MapButton", choose.MapsParent).Fill("MapName", "BG", "MapPic");
        button.gameObject.AddComponent<Button>().onClick.AddPersistentListener(button.Select);
        choose.MapButtonTemplate = choose.Populator.MapItemTemplate = button.gameObject;
        return choose.gameObject;
    }
}
