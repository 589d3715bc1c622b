/*
 * Saves the editor map as JSON under MapName, asking for a name through a modal when none is
 * known, and then saves a preview image. ThisMapJustLoaded records the name of a loaded map so
 * that later saves reuse it without asking.
 */
using UnityEngine;

public class SaveMapButton : MonoBehaviour
{
    public static SaveMapButton Instance;

    [System.NonSerialized]
    public string MapName;

	void Awake ()
	{
        Instance = this;
	}

    public void ThisMapJustLoaded(string mapname)
    {
        MapName = mapname;
    }

	public void SaveButtonPressed ()
    {
        if (MapName == null || MapName == string.Empty)
        {
            SpawnEnterNameModal();
        }
        else
        {
            SaveMap();
        }
	}

    public void SaveAsButtonPressed ()
    {
        SpawnEnterNameModal();
    }

    void SpawnEnterNameModal()
    {
        Instantiate(Refs.Ref._Prefabs.EnterMapNameModal);
    }

    public void AcceptableNameEntered (string name)
    {
        MapName = name;

        SaveMap();
    }

	void SaveMap ()
    {
		MapData data = MapSaver.CurrentLevelToMapData();
        
        data.Name = MapName;
        
        // The serialized map is also written to the log.
        Debug.Log(MapSerializer.SerializeMap(data));

		SaveFiles.SaveFileJson(MapFilePath.GetFilePath(false, false, true), MapName + MapFilePath.newmapfiletype, data, SaveSuccessOrNot);

        //take a picture as a preview image
        if(PreviewImageMaker.Instance != null)
        {
            PreviewImageMaker.Instance.SaveCustomMapPreviewImage(MapName);
        }
	}

	void SaveSuccessOrNot (bool success)
	{
		if(success)
		{
            UIMessagePopup.Spawn(Constants.GetRandomString(RandomStrings.MapSaved));
		}
		else
		{
            UIMessagePopup.Spawn(Constants.GetRandomString(RandomStrings.MapSaveFailed));
		}	
	}
}
