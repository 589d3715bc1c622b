using UnityEngine;

/// <summary>
/// The lobby screen: its map tabs and list, and the procedural map options.
/// </summary>
public class Lobby : MonoBehaviour
{
    public static Lobby Instance;

    public PopulateDefaultMapsList MapList;
    public PCGMapOptionsUI PCGOptions;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// The lobby's map and players are laid out again each time the screen opens, as after a match.
    /// </summary>
    void Start()
    {
        MatchManager.LobbyLoaded();
    }

    /// <summary>
    /// Shows the options the map type has; a map chosen by the user (not the list's first
    /// selection) becomes the match's map.
    /// </summary>
    public void MapSelected(DefaultMapType maptype, bool onInit, MapData custommap)
    {
        PCGOptions.MapSelected(maptype);
        if (onInit)
        {
            return;
        }
        MapGenerationOptions options = maptype == DefaultMapType.Procedural ? PCGOptions.GetOptions() : null;
        MatchManager.IChangedAMapOption(maptype, options, custommap);
    }

    public void TabPressed(MapTabs tab)
    {
        switch (tab)
        {
            case MapTabs.Default:
                PCGOptions.MapSelected(DefaultMapType.Arena);
                MapList.PopulateListWithDefault();
                break;
            case MapTabs.Procedural:
                PCGOptions.SetOptionsToLastChoice();
                MapSelected(DefaultMapType.Procedural, false, null);
                break;
            case MapTabs.Custom:
                PCGOptions.MapSelected(DefaultMapType.Custom);
                MapList.PopulateListWithCustom();
                break;
        }
    }

    /// <summary>
    /// Leaves the lobby: the session ends and the menu goes back.
    /// </summary>
    public static void QuitLobby()
    {
        HostMatch.Exit();
        MyGSManager.Instance.EndInternetMatch();
        MatchManager.Clear();
        MenuSceneMan.BackOne();
    }
}
