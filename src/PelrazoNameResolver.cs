/*
 * Looks up the local player in the external match details. It returns the ID or display name of
 * the first player marked local, or an empty string when there are no details or no local player.
 */
using GameSparks.Api.Messages;
using Pelrazo;

public static class PelrazoNameResolver
{
    /// <summary>
    /// Ignores the participant and returns null in every case.
    /// </summary>
    public static string ResolveNames(MatchFoundMessage._Participant participant)
    {
        // Match object should already have the correct display names as 'GamertjibePlayerID.GetMy.. ' was used in setting up the players in the match screen teams
        return null;
    }

    public static string GetMyPelrazoID()
    {
        GJ_MatchDetailsFromPelrazo minfo = GJ_PelrazoSDK.GetMatchDetails();
        if (minfo == null)
        {
            return "";
        }

        foreach (GJ_Team team in minfo.Teams)
        {
            foreach (GJ_Player player in team.Players)
            {
                if (player.IsLocalPlayer)
                {
                    return player.UniquePersistantID;
                }
            }
        }
        return "";
    }

    /// <summary>
    /// Same search as GetMyPelrazoID, differing only in the field returned.
    /// </summary>
    public static string GetMyPelrazoName()
    {
        GJ_MatchDetailsFromPelrazo minfo = GJ_PelrazoSDK.GetMatchDetails();
        if (minfo == null)
        {
            return "";
        }

        foreach (GJ_Team team in minfo.Teams)
        {
            foreach (GJ_Player player in team.Players)
            {
                if (player.IsLocalPlayer)
                {
                    return player.DisplayName;
                }
            }
        }
        return "";
    }
}
