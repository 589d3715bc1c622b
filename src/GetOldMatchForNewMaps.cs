using UnityEngine;

/// <summary>
/// Builds the local match that the event lobby chose: its players, their teams and its map.
/// </summary>
public class GetOldMatchForNewMaps
{
    /// <summary>
    /// Team play splits the players into two sides; free-for-all gives each player a team of their
    /// own.
    /// </summary>
    public OldMatch GetMatch(int players, EventGameMode mode, DefaultMapType maptype, MapData custommap)
    {
        PlayerInfo[] infos = PlayerInfoFromNET.CreateLocalPlayerinfo(numPlayersPerTeam: Mathf.Max(1, players / 2));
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
        }
        else
        {
            match.Map = DefaultMapData.MatchMapDataFromMapType(maptype);
        }
        new UniqefyTeamColors(match);
        return match;
    }
}
