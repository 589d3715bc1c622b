using Pelrazo;

/// <summary>
/// Hosts a custom match on the service, under the short code that the joiners look for, and opens
/// its lobby.
/// </summary>
public static class HostMatch
{
    const string ShortCode = Constants.GSMatchShortCode_multicustommatch;
    const string ExternalShortCode = Constants.GSMatchShortCode_externalmulticustommatch;

    /// <summary>
    /// The short code of the match this side hosts, or null.
    /// </summary>
    static string hosting;

    public static void HostACustomMatch()
    {
        HostACustomMatch(false, null);
    }

    /// <summary>
    /// An external match is one that the platform set up; it carries the platform's match id.
    /// </summary>
    public static void HostACustomMatch(bool external, string id)
    {
        hosting = external ? ExternalShortCode : ShortCode;
        MatchManager.Hosting();
        MyGSManager.Instance.HostOrFindCustomMatch(true, null, null, hosting, true, id, external ? PelrazoNameResolver.GetMyPelrazoID() : null);
        MenuDelegates.GotoLobby();
    }

    /// <summary>
    /// Stops hosting, if this side hosts: the search is cancelled and the session ends.
    /// </summary>
    public static void Exit()
    {
        if (hosting == null)
        {
            return;
        }
        MyGSManager.Instance.CancelMatchmakingRequest(hosting);
        hosting = null;
        MatchManager.Clear();
    }
}
