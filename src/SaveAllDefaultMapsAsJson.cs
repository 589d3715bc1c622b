/*
 * Exports map assets to the txtmaps folder under Application.dataPath. DoTheThing runs only the
 * PNG export of map preview images. SaveMapsAsText writes each map as JSON plus a list of names,
 * and DebugNames logs the names of maps read back from Resources.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;


public static class SaveAllDefaultMapsAsJson
{
		private static string[] listofmapnames;

		public static void DoTheThing()
		{
				SaveImagesAsPngs();
		}

		private static void SaveMapsAsText()
		{
				List<MapData> maps = GetLocalSavedMaps.GetMaps(true);
				listofmapnames = new string[maps.Count];
				for (int i = 0; i < maps.Count; i++)
				{
						listofmapnames[i] = maps[i].Name;
						SaveMapAsJsonTxtFile(maps[i]);
				}
				// One name per line, in the same order the map files were written.
				File.WriteAllLines(Application.dataPath + "/txtmaps/ListOfDefaultMaps.txt", listofmapnames);
		}
		private static void SaveMapAsJsonTxtFile(MapData map)
		{
				File.WriteAllText(Application.dataPath + "/txtmaps/" + map.Name + ".txt", JsonUtility.ToJson(map));
		}

		private static void DebugNames()
		{
				// The list is split on Environment.NewLine, and any entry that loads nothing or
				// empty text is skipped below.
				var arg = ((TextAsset)Resources.Load(Constants.ResourcesDefaultMapFolder + "/" + Constants.ResourcesDefaultMapListName)).text.Split(new[] { Environment.NewLine },StringSplitOptions.None);
				foreach(string name in arg)
				{
						TextAsset txt = (TextAsset)Resources.Load(Constants.ResourcesDefaultMapFolder + "/" + name);
						if (txt == null || txt.text == string.Empty)
								continue;
						Debug.Log(JsonUtility.FromJson<MapData>(txt.text).Name);
				}
		}

		private static void SaveImagesAsPngs()
		{		
				foreach (KeyValuePair<string, Sprite> pair in GetLocalSavedMapPreviewImages.GetMapPreviewImages(true))
				{
						SaveTextureToFile(pair.Value.texture, pair.Key);
				}
		}

		private static void SaveTextureToFile(Texture2D texture, string fileName)
		{
				byte[] bytes = texture.EncodeToPNG();
				// FileMode.Create replaces an existing image with the same name.
				var file = File.Open(Application.dataPath + "/txtmaps/" + fileName + Constants.PreviewImgAddendum + ".png", FileMode.Create);
				var binary = new BinaryWriter(file);
				binary.Write(bytes);
				file.Close();
		}
}
