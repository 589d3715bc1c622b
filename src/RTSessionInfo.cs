using GameSparks.Api.Messages;

/// <summary>
/// Where the real-time session of a found match is, and the token that lets this player in.
/// </summary>
public class RTSessionInfo
{
    readonly string hostURL;
    readonly int portID;
    readonly string accessToken;

    public RTSessionInfo(MatchFoundMessage message)
    {
        hostURL = message.Host;
        portID = message.Port.HasValue ? message.Port.Value : 0;
        accessToken = message.AccessToken;
    }

    public string GetHostURL()
    {
        return hostURL;
    }

    public int GetPortID()
    {
        return portID;
    }

    public string GetAccessToken()
    {
        return accessToken;
    }
}
