/*
 * Builds the event-lobby step that lists maps for the current player count and mode. In vsAI mode
 * Start moves straight to the next lobby step. Otherwise it loads the two saved-map lists and
 * hands a fixed set of entries to the populator. It then removes the button template and gives
 * menu focus to the first child under MapsParent. With exactly one child that entry is selected at
 * once; pressing a map (MapPressed) advances the lobby the same way.
 */
using UnityEngine;

public class EventModeChooseMap : MonoBehaviour
{
    public Transform MapsParent;
    public PopulateDefaultMapsList Populator;
    public GameObject MapButtonTemplate;
    
    private System.Collections.Generic.List<MapData> DefaultFileMaps;
    private System.Collections.Generic.List<MapData> CustomFileMaps;

    void Start()
    {
        // vsAI leaves the title and map list untouched; NextBit moves on before anything is built.
        if (EventModeLobby.GameMode == EventGameMode.vsAI)
        {
            DoneHere();
            return;
        }

        EventModeLobby.Instance.Title.text = "Which Map?";

        PopulateMaps();

        // Read after PopulateMaps, so whichever child is first under MapsParent at that point gets
        // initial focus.
        EventModeLobby.Instance.BigMenu.Starter = MapsParent.GetChild(0).GetComponentInChildren<UnityEngine.UI.Button>().gameObject;

        // A lone entry is selected without input, leaving the player nothing to choose.
        if (MapsParent.childCount == 1)
        {
            MapsParent.GetChild(0).GetComponent<MapMenuItem>().Select();
        }
    }

    private void PopulateMaps()
    {

        // The two lists are kept apart because each map below is looked up in one specific list,
        // not both.
        DefaultFileMaps = GetLocalSavedMaps.GetMaps(true);
        CustomFileMaps = GetLocalSavedMaps.GetMaps(false);

        // Player counts outside 2–6 add no maps. For 4 and 6, Team gets the team list and any
        // other mode gets the FFA list.
        switch (EventModeLobby.NumPlayers)
        {

            case 2:
                AddMapsForTwoPlayers();
                break;

            case 3:
                AddMapsForThreePlayers();
                break;

            case 4:
                if (EventModeLobby.GameMode == EventGameMode.Team)
                {
                    AddMapsForFourPlayers();
                }
                else
                {
                    AddMapsForFourPlayersFFA();
                }
                
                break;

            case 5:
                AddMapsForFivePlayers();
                break;

            case 6:
                if (EventModeLobby.GameMode == EventGameMode.Team)
                {
                    AddMapsForSixPlayers();
                }
                else
                {
                    AddMapsForSixPlayersFFA();
                }
                break;

        }

        // DestroyImmediate, unlike Destroy, removes the template before Start reads MapsParent's
        // children and childCount in the same frame.
        DestroyImmediate(MapButtonTemplate);

    }

    public void MapPressed()
    {
        DoneHere();
    }
    void DoneHere()
    {
        EventModeLobby.Instance.NextBit();
    }

    void AddMapsForTwoPlayers()
    {
        Populator.SpawnMapItem(DefaultMapType.Arena, false);
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "Energy Cube"), false);
        Populator.SpawnMapItem(getfileMap(CustomFileMaps, "Base trade"), false);
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "corner pocket"), false);
    }

    void AddMapsForThreePlayers()
    {
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "3 Player FFA"), false);
    }

    void AddMapsForFourPlayers()
    {
        Populator.SpawnMapItem(DefaultMapType.Arena, false);
        Populator.SpawnMapItem(DefaultMapType.ArenaSidewar, false);
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "Big Arena"), false);
        Populator.SpawnMapItem(getfileMap(CustomFileMaps, "Base trade"), false);
    }

    void AddMapsForFourPlayersFFA()
    {
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "4 player FFA"), false);
    }

    void AddMapsForFivePlayers()
    {
        Populator.SpawnMapItem(getfileMap(CustomFileMaps, "5 player FFA"), false);
    }

    void AddMapsForSixPlayers()
    {
        Populator.SpawnMapItem(DefaultMapType.Arena, null);
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "Big Arena"), false);
        Populator.SpawnMapItem(getfileMap(CustomFileMaps, "Base trade"), false);
        Populator.SpawnMapItem(getfileMap(DefaultFileMaps, "Map 3E"), false);
    }

    void AddMapsForSixPlayersFFA()
    {
        Populator.SpawnMapItem(getfileMap(CustomFileMaps, "6 Player FFA"), false);
    }

    /// <summary>
    /// Linear search returning the first map whose Name matches exactly (ordinal, case-sensitive),
    /// or null when none does; e.g. "Corner Pocket" would not find "corner pocket".
    /// </summary>
    MapData getfileMap(System.Collections.Generic.List<MapData> maps, string name)
    {
        foreach (MapData map in maps)
        {
            if (map.Name == name)
            {
                return map;
            }
        }
        return null;
    }
}
