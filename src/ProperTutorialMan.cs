/*
 * Steps through tutorial maps loaded from the tutorialmaps text resource, starting each as a local
 * custom match with a dummy second player. NextTuteMap spawns the win screen, whose
 * YouWinTutorialDone advances CurrentMap and loads the next map; past the last map the tutorial
 * ends. CleanUp, also run on entering the main menu, resets the index, drops the list and destroys
 * the tutorial music.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ProperTutorialMan {
    
    static List<MapData> TuteMaps;

    public static int CurrentMap { get; private set; }

    static GameObject Music;

    public static void EnteredMainMenu()
    {
        CleanUp();
    }

    public static void TutorialButtonPressed()
    {
        Music = MonoBehaviour.Instantiate(Refs.Ref._Prefabs.ProperTuteMusic);

        GetAllTuteMaps();

        ProperTutorialMan.CurrentMap = 0;

        LoadTuteMap();
    }

    static void EndTutorial()
    {
        if (!Constants.NewDemoBuild)
        {
            Refs.Ref.GM.LoadAiTuteAfterInterTitle();
        }
        else
        {
            MenuDelegates.Quit();
        }
    }

    public static void CleanUp()
    {
        CurrentMap = 0;
        TuteMaps = null;

        if(Music != null)
        {
            MonoBehaviour.Destroy(Music);
        }
    }
    
    static void LoadTuteMap()
    {
        // With 6 maps, index 6 is the first one past the end; an empty list ends the tutorial at
        // once, because 0 > -1.
        if(CurrentMap > TuteMaps.Count - 1)
        {
            EndTutorial();
            return;
        }
        
        var nextmap = TuteMaps[ProperTutorialMan.CurrentMap];

        
        OldMatch newmatch = new OldMatch(GetPlayer(nextmap), false);
        newmatch.MatchType = SpecialMatchType.Local;
        newmatch.Map.MapType = DefaultMapType.Custom;
        newmatch.Map.MapData = nextmap;


        newmatch.ProperTutorial = true;

        Refs.Ref.GM.StartThisMatch(newmatch);
    }
    
    static void GetAllTuteMaps()
    {
        TuteMaps = new List<MapData>();

        var maps = Resources.Load("tutorialmaps") as TextAsset;

        if(maps == null || maps.text == string.Empty)
        {
            return;
        }

        // Each line holds one JSON map; a line that throws or parses to null is skipped, so bad
        // lines only shorten the list.
        string[] allmaps = maps.text.Split('\n');

        foreach (var item in allmaps)
        {
            try
            {
                MapData map = JsonUtility.FromJson<MapData>(item);

                if (map != null)
                {
                    TuteMaps.Add(map);
                }
            }
            catch(System.Exception)
            {

            }
        }
    }

    

    static PlayerInfo[] GetPlayer(MapData nextmap)
    {
        var players = PlayerInfoFromNET.CreateLocalPlayerinfo(null, 1);
        players[0].SpawnPos = nextmap.GetSpawnForThisTeam(1);
        players[1].SpawnPos = nextmap.GetSpawnForThisTeam(2);

        // A map without a team 2 spawn puts the dummy at (-255, -255) instead of Coord.Null.
        if(players[1].SpawnPos == Coord.Null)
        {
            players[1].SpawnPos = new Coord(-255, -255);
        }

        players[1].ProperDummy = true;

        return players;
    }

    public static void NextTuteMap()
    {
        MonoBehaviour.Instantiate(Refs.Ref._Prefabs.YouWinTutorial);
    }

    public static void YouWinTutorialDone()
    {
        CurrentMap++;
        LoadTuteMap();
    }

    /// <summary>
    /// Loads the same index again without advancing.
    /// </summary>
    public static void ReloadTuteMap()
    {
        LoadTuteMap();
    }
}
