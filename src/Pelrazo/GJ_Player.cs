/*
 * A player within a GJ_Team: the platform's persistent id, a display name and whether it is the
 * player on this device.
 */
using System;

namespace Pelrazo
{
    [Serializable]
    public class GJ_Player
    {
        public string UniquePersistantID;
        public string DisplayName;
        public bool IsLocalPlayer;

        public GJ_Player(string uniquePersistantID, string displayName, bool isLocalPlayer)
        {
            UniquePersistantID = uniquePersistantID;
            DisplayName = displayName;
            IsLocalPlayer = isLocalPlayer;
        }
    }
}
