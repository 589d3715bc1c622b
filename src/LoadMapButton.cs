/*
 * Carries a chosen map across a scene reload. LoadMapStatic stores the map in a static field and
 * reloads the map-maker scene. Start in the new scene loads the map into the editor, copies its
 * game options and name, then clears the field. The button itself only toggles the map list.
 */
using UnityEngine;

public class LoadMapButton : MonoBehaviour
{
    public SaveMapButton _SaveMapButton;
    static MapData MapToLoad;
    bool loadMapVisible;
    public PopulateDefaultMapsList Populator; 

    public void LoadMapButtonPressed()
    {
        loadMapVisible = !loadMapVisible;
        Populator.gameObject.SetActive(loadMapVisible);
    }

    public static void LoadMapStatic(MapData customMapData)
    {
        MapToLoad = customMapData;
        UnityEngine.SceneManagement.SceneManager.LoadScene(Constants.SceneName_MapMaker);
    }

    public void LoadThisMap(MapData customMapData)
    {
        LoadMapStatic(customMapData);
    }



    void Start()
    {
        if (MapToLoad != null)
        {
            MapLoader.LoadMap(DefaultMapType.Custom, MapToLoad, PurposeForLoadMap.Editor, false, SpecialMatchType.Online);

            if (MapToLoad.GameOptions != null)
                GameOptionsButton.Instance.GameOptionsData = MapToLoad.GameOptions;

            _SaveMapButton.MapName = MapToLoad.Name;
        }
        // Cleared even when nothing was pending, so later loads of this scene start empty.
        MapToLoad = null;

    }
}
