using System;

namespace Pelrazo
{
    /// <summary>
    /// The match the platform hands the game: who plays on which team, whether this side hosts, and
    /// where the result goes.
    /// </summary>
    [Serializable]
    public class GJ_MatchDetailsFromPelrazo
    {
        public string UniquePersistantID;
        public bool IsHost;
        public string MatchEndEndpoint;
        public PurposeForMatch PurposeForMatch;
        public GJ_Team[] Teams;

        public GJ_MatchDetailsFromPelrazo(string uniquePersistantID, bool isHost, string matchEndEndpoint, PurposeForMatch purposeForMatch, GJ_Team[] teams)
        {
            UniquePersistantID = uniquePersistantID;
            IsHost = isHost;
            MatchEndEndpoint = matchEndEndpoint;
            PurposeForMatch = purposeForMatch;
            Teams = teams;
        }

        public override string ToString()
        {
            return "Match " + UniquePersistantID + " (" + PurposeForMatch + ", host " + IsHost + ", " + (Teams == null ? 0 : Teams.Length) + " teams)";
        }
    }
}
