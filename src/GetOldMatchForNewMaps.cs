using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the local match that the event lobby chose: its players, their teams and its map.
/// </summary>
public class GetOldMatchForNewMaps
{
    /// <summary>
    /// Team play splits the players into two sides; free-for-all gives each player a team of their
    /// own. Each player starts on a spawn square of its team, in order, where the map has them.
    /// </summary>
    public OldMatch GetMatch(int players, EventGameMode mode, DefaultMapType maptype, MapData custommap)
    {
        PlayerInfo[] infos = PlayerInfoFromNET.CreateLocalPlayerinfo(numPlayersPerTeam: Mathf.Max(1, (players + 1) / 2)).Take(Mathf.Max(2, players)).ToArray();
        if (mode == EventGameMode.FFA)
        {
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i].TeamNum = i + 1;
                infos[i].HomeBaseID = i;
            }
        }
        OldMatch match = new OldMatch(infos);
        match.MatchType = SpecialMatchType.Local;
        if (maptype == DefaultMapType.Custom)
        {
            match.Map = new MatchMapData() { MapType = DefaultMapType.Custom, MapData = custommap };
            foreach (IGrouping<int, PlayerInfo> team in infos.GroupBy(p => p.TeamNum))
            {
                List<MapSpawnSquareData> squares = custommap.SpawnSquares.Where(s => s.T == team.Key).OrderBy(s => s.O).ToList();
                int i = 0;
                foreach (PlayerInfo p in team.Where(p => squares.Count > 0))
                {
                    p.SpawnPos = squares[i++ % squares.Count].P;
                }
            }
        }
        else
        {
            match.Map = DefaultMapData.MatchMapDataFromMapType(maptype);
        }
        new UniqefyTeamColors(match);
        return match;
    }
}
