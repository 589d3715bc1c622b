/*
 * Converts MapData to and from JSON text with Unity's JsonUtility.
 */
using UnityEngine;

public static class MapSerializer {
	public static string SerializeMap(MapData map)
	{
		return JsonUtility.ToJson(map);
	}

    public static MapData DeSerializeMap(string json)
    {
        return JsonUtility.FromJson<MapData>(json);
    }
}
