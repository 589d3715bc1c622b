/*
 * A team within GJ_MatchDetailsFromPelrazo.Teams: id, name and players; the constructor keeps the
 * array it is given rather than a copy.
 */
using System;

namespace Pelrazo
{
    [Serializable]
    public class GJ_Team
    {
        public string UniquePersistantID;
        public string Name;
        public GJ_Player[] Players;

        public GJ_Team(string uniquePersistantID, string name, GJ_Player[] players)
        {
            UniquePersistantID = uniquePersistantID;
            Name = name;
            Players = players;
        }
    }
}
