/*
 * Lists and loads map data, either from the user map directory or from the built-in Resources set.
 * User maps come in two formats. Binary files are restricted by a binder to the game's own types
 * and then patched for spawn energy. JSON files are read with JsonUtility. Default maps are read
 * from Resources through a newline-separated list file, and unreadable entries are skipped instead
 * of failing the whole load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public static class GetLocalSavedMaps
{
    /// <summary>
    /// Collects base names for each given extension in order. A name that exists under two
    /// extensions appears twice, and passing no extensions gives an empty list.
    /// </summary>
    public static List<string> GetFileNames(bool defalt, params string[] fileExtension)
    {
        List<string> mapNames = new List<string>();
        if (!Directory.Exists(MapFilePath.GetFilePath(defalt, false)))
            return mapNames;

        foreach (var ext in fileExtension)
        {
            string[] files = Directory.GetFiles(MapFilePath.GetFilePath(defalt, false), "*" + ext, SearchOption.TopDirectoryOnly);
            for (int i = 0; i < files.Length; i++)
            {
                mapNames.Add(Path.GetFileNameWithoutExtension(files[i]));
            }
        }
        return mapNames;
    }

    /// <summary>
    /// When defalt is set, the directory is not consulted and the Resources set is used instead.
    /// For user maps, binary files are loaded first and then JSON files, and each file that fails
    /// is skipped.
    /// </summary>
    public static List<MapData> GetMaps(bool defalt)
    {
        if (defalt)
        {
            return GetDefaultMapsFromResources();
        }
        List<MapData> maps = new List<MapData>();
        if (!Directory.Exists(MapFilePath.GetFilePath(defalt, false)))
        {
            return maps;
        }

        // .lgmap
        string[] files = Directory.GetFiles(MapFilePath.GetFilePath(defalt, false), "*" + MapFilePath.mapfiletype, SearchOption.TopDirectoryOnly);
        for (int i = 0; i < files.Length; i++)
        {
            MapData m = Deserialize(files[i]);
            if (m != null)
                maps.Add(m);
        }

        // .lgmap3
        files = Directory.GetFiles(MapFilePath.GetFilePath(defalt, false), "*" + MapFilePath.newmapfiletype, SearchOption.TopDirectoryOnly);
        for (int i = 0; i < files.Length; i++)
        {
            MapData m = DeserializeJson(files[i]);
            if (m != null)
                maps.Add(m);
        }
        return maps;
    }

    /// <summary>
    /// Splits on CRLF, LF and CR and drops empty entries, so blank lines and mixed line endings
    /// yield only names. For example, "a\r\nb\n\nc" gives a, b and c.
    /// </summary>
    public static string[] GetListOfDefaultMapsFromResources()
    {
        TextAsset t = Resources.Load(Constants.ResourcesDefaultMapFolder + "/" + Constants.ResourcesDefaultMapListName) as TextAsset;

        return t.text.Split(new string[] { Environment.NewLine, "\n", "\r" }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Missing assets and empty text are skipped; each remaining entry is parsed as JSON.
    /// </summary>
    public static List<MapData> GetDefaultMapsFromResources()
    {
        List<MapData> maps = new List<MapData>();
        string[] mapList = GetListOfDefaultMapsFromResources();
        foreach(var map in mapList)
        {
            TextAsset t = Resources.Load(Constants.ResourcesDefaultMapFolder + "/" + map) as TextAsset;

            if(t == null)
            {
                continue;
            }

            if(t.text == string.Empty)
            {
                continue;
            }

            MapData m = JsonUtility.FromJson<MapData>(t.text);
            if(m != null)
            {
                maps.Add(m);
            }
        }

        return maps;
    }

    /// <summary>
    /// Reads a fixed-name binary map from the default map directory on disk, not from Resources.
    /// </summary>
    public static MapData GetPracticeMap()
    {
        return Deserialize(MapFilePath.GetFilePath(true, false) + "/practiceRoom" + MapFilePath.mapfiletype);
    }

    public static MapData GetSingleMapByName(string name)
    {
        return Deserialize(MapFilePath.GetFilePath(false, false) + "/" + name + MapFilePath.mapfiletype);
    }

    /// <summary>
    /// Any failure, such as a missing file, a refused type or a bad cast, is logged and returns
    /// null. GetMaps filters out the nulls.
    /// </summary>
    static MapData Deserialize(string filepath)
    {
        try
        {
            using (Stream stream = File.Open(filepath, FileMode.Open))
            {
                // The binder limits which types the stream is allowed to build.
                BinaryFormatter b = new BinaryFormatter { Binder = new MapTypesOnly() };
                MapData m = (MapData)b.Deserialize(stream);
                CorrectBases(ref m);
                return m;
            }
        }
        catch (Exception)
        {
            Debug.LogError("Map deserialize failed!!");
            return null;
        }
    }

    /// <summary>
    /// A map file builds only the game's own types, and lists, nullables and arrays of them; any
    /// other type named in the file is refused.
    /// </summary>
    class MapTypesOnly : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsMapType(type))
            {
                throw new SerializationException("Not a map type: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// Arrays are checked by their element type. Generic types pass only as List or Nullable,
        /// with every type argument checked recursively; for example, List&lt;int[]&gt; passes via
        /// List, then int[], then int, while a Dictionary fails. At the leaves, primitives, enums,
        /// strings and anything from MapData's assembly are accepted.
        /// </summary>
        static bool IsMapType(Type type)
        {
            if (type.IsArray)
                return IsMapType(type.GetElementType());
            if (type.IsGenericType)
                return (type.GetGenericTypeDefinition() == typeof(List<>) || type.GetGenericTypeDefinition() == typeof(Nullable<>)) && type.GetGenericArguments().All(IsMapType);
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.Assembly == typeof(MapData).Assembly;
        }
    }

    /// <summary>
    /// For spawn points whose AJ flag is false, NE is set from E, or from the default starting
    /// energy when E is empty. Points with AJ set are left untouched.
    /// </summary>
    static void CorrectBases(ref MapData map)
    {
        if (map == null)
            return;

        foreach (var b in map.SpawnPoints)
        {
            if (b.AJ == false)
            {
                if (b.E.HasValue)
                {
                    b.NE = b.E.Value;
                }
                else
                {
                    b.NE = Constants.DefaultStartingEnergyAmount;
                }
            }
        }
    }

    /// <summary>
    /// JSON maps get no binder and no CorrectBases pass. A read or parse error is logged and
    /// returns null.
    /// </summary>
    static MapData DeserializeJson(string filepath)
    {
        
        try
        {
            var json = File.ReadAllText(filepath);
            return (MapData)JsonUtility.FromJson(json, typeof(MapData));
        }
        catch (Exception)
        {
            Debug.LogError("Map deserialize failed!!");
            return null;
        }
    }
}
