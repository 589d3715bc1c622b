/*
 * One entry in a map list, built either from a built-in map type or from saved map data. Selecting
 * it clears every other entry's highlight, lights its own background and reports the choice to
 * whichever screen is present. The routes are the host extra panel, the lobby, a load-map button
 * and the event-mode lobby, tried in that order. Custom entries keep a copy of their original game
 * options and put it back before reporting to a lobby, so edits made after an earlier selection
 * don't carry over.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapMenuItem : MonoBehaviour
{
    public Text MapName;
    public Image BG;
    public Image MapPic;

    MatchGameOptionsData origData;

    public DefaultMapType whichami;
    MapData customMapData;

    public void Init(DefaultMapType map, bool select)
    {
        whichami = map;
        MapName.text = DefaultMapData.GetDefaultMapName(whichami);
        MapPic.sprite = DefaultMapImages.SpriteFromDefaultMap(whichami);

        // After a match has been played, the caller's select flag is ignored and only the item
        // whose type equals the pending match's map type is selected.
        if (MatchManager.AlreadyPlayedThis)
        {
            select = false;

            // special case when we've gone into a replay straight from map menu.
            if (map == MatchManager.PendingMatchData.MapData.MapType)
            {
                select = true;
            }
        }

        if (select)
        {
            ActuallySelect(true);
        }
    }

    public void InitCustom(MapData map, bool select, Sprite previewSprite)
    {
        customMapData = map;

        if (map.GameOptions != null)
        {
            // Copied so later changes to the shared map's options can be undone on each selection;
            // maps without options leave this null and skip the restore.
            origData = map.GameOptions.Copy();
        }

        whichami = DefaultMapType.Custom;
        MapName.text = map.Name;

        if (previewSprite == null)
        {
            MapPic.sprite = DefaultMapImages.SpriteFromDefaultMap(DefaultMapType.Random);
        }
        else
        {
            MapPic.sprite = previewSprite;
        }
    }

    public void Select()
    {
        ActuallySelect(false);
    }

    public void ReSelect()
    {
        ActuallySelect(true);
    }

    /// <summary>
    /// onInit is true for selection during setup or ReSelect; it is passed on to the lobby and
    /// blocks the event-mode route.
    /// </summary>
    void ActuallySelect(bool onInit)
    {
        // FindObjectsOfType returns only active items, so inactive ones keep their background
        // state.
        foreach (var onee in GameObject.FindObjectsOfType<MapMenuItem>())
        {
            onee.Deselect();
        }

        BG.enabled = true;

        if (HostGameExtra.Instance != null)
        {
            HostGameExtra.Instance.MapSelected(whichami);
        }
        else
        {
            var lobby = FindObjectOfType<Lobby>();

            if (lobby != null)
            {
                // restore custom options on actual nextclick select
                if (origData != null)
                {
                    // A fresh copy each time, so origData itself is never handed out and stays
                    // untouched.
                    customMapData.GameOptions = origData.Copy();
                }
                lobby.MapSelected(whichami, onInit, customMapData);
            }
            else
            {
                var loadMapButton = GameObject.FindObjectOfType<LoadMapButton>();
                if(loadMapButton != null)
                {
                    // This route does not restore origData, so the map loads with its current
                    // options.
                    loadMapButton.LoadThisMap(customMapData);
                }
                else if (EventModeLobby.Instance != null && !onInit)
                {
                    if (origData != null)
                    {
                        customMapData.GameOptions = origData.Copy();
                    }
                    EventModeLobby.MapSelected(whichami, customMapData);
                }
            }
        }
    }

    public void Deselect()
    {
        BG.enabled = false;
    }

    public void VisualSelect()
    {
        BG.enabled = true;
    }


}
