/*
 * Fills a scroll list with map entries cloned from a template. It lists either built-in maps plus
 * shared saved maps, or the player's own saved maps. Preview images for saved maps come from two
 * dictionaries loaded once in Awake. A shared select flag means only the first entry spawned after
 * Awake, or one given an explicit doselect, is created as selected.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PopulateDefaultMapsList : MonoBehaviour
{
    bool select = true;
    public static PopulateDefaultMapsList Instance;

    public Transform Content;
    public GameObject MapItemTemplate;
    public bool StartWithCustom;
    public bool Local;
    public bool Event;

    // previews from filesystem
    Dictionary<string, Sprite> CustomPreviewImages;
    Dictionary<string, Sprite> DefaultPreviewImages;

    void Awake()
    {
        CustomPreviewImages = GetLocalSavedMapPreviewImages.GetMapPreviewImages(false);
        DefaultPreviewImages = GetLocalSavedMapPreviewImages.GetMapPreviewImagesFromResources();

        // Event mode builds nothing here and also leaves Instance unset.
        if (Event)
        {
            return;
        }

        if (!StartWithCustom)
        {
            PopulateListWithDefault();
        }
        else
        {
            PopulateListWithCustom();
        }
        Instance = this;
    }

    public void PopulateListWithCustom()
    {
        ClearList();

        foreach (var map in GetLocalSavedMaps.GetMaps(false))
        {
            SpawnMapItem(map);
        }
    }

    Sprite GetImage(MapData map)
    {
        // Previews are looked up by map name, custom before built-in; null makes the entry fall
        // back to the Random map's picture.
        if (CustomPreviewImages.ContainsKey(map.Name))
        {
            return CustomPreviewImages[map.Name];
        }
        else if (DefaultPreviewImages.ContainsKey(map.Name))
        {
            return DefaultPreviewImages[map.Name];
        }
        else
        {
            return null;
        }
    }

    public void SpawnMapItem(MapData map, bool? doselect = null)
    {
        if (doselect != null)
        {
            select = (bool)doselect;
        }

        var mmi = Instantiate(MapItemTemplate, Content).GetComponent<MapMenuItem>();


        mmi.InitCustom(map, select, GetImage(map));
        // Reset after each spawn so later entries aren't selected unless a caller passes doselect.
        select = false;
    }


    public void PopulateListWithDefault()
    {
        ClearList();

        foreach (DefaultMapType whichmap in System.Enum.GetValues(typeof(DefaultMapType)))
        {
            // Procedural, Random, ArenaMineCraft and Custom are not listed as built-in entries.
            if (whichmap == DefaultMapType.Procedural || whichmap == DefaultMapType.Random|| whichmap == DefaultMapType.ArenaMineCraft|| whichmap == DefaultMapType.Custom)
            {
                continue;
            }

            SpawnMapItem(whichmap);
        }

        // Local lists stop after the built-in maps.
        if (Local)
        {
            return;
        }

        foreach (var map in GetLocalSavedMaps.GetMaps(true))
        {
            // Skipped by an exact, case-sensitive name match.
            if (map.Name == "practiceRoom")
            {
                continue;
            }

            SpawnMapItem(map);
        }


    }


    
    public void SpawnMapItem(DefaultMapType whichmap, bool? doselect =null)
    {
        if (doselect != null)
        {
            select = (bool)doselect;
        }

        var mmi = Instantiate(MapItemTemplate, Content).GetComponent<MapMenuItem>();


        mmi.Init(whichmap, select);
        select = false;
    }



    void ClearList()
    {
        // Destroy is deferred to the end of the frame, so old children remain alongside new ones
        // until then.
        foreach (Transform item in Content)
        {
            Destroy(item.gameObject);
        }
    }
}
