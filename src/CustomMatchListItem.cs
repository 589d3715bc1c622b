using GameSparks.Api.Responses;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A pending match in the join list: its host and map; clicked, it joins.
/// </summary>
public class CustomMatchListItem : MonoBehaviour
{
    public Text HostName;
    public Text MapName;

    FindPendingMatchesResponse._PendingMatch match;
    FindCustomMatch finder;

    public void Init(FindPendingMatchesResponse._PendingMatch match, FindCustomMatch finder, DefaultMapType map)
    {
        this.match = match;
        this.finder = finder;
        HostName.text = match.MatchData.GetString(Constants.GSHostKey);
        MapName.text = DefaultMapData.GetDefaultMapName(map);
    }

    public void Clicked()
    {
        finder.MatchButtonHit();
        MyGSManager.Instance.JoinCustomMatch(match, finder.JoinMatchFailed);
    }
}
