/*
 * Writes and reads a pending match's record through GameSparks log events: the match id, an
 * in-progress flag and a default map number. The flag is sent as 1 or 0 and turned back into a
 * bool by comparing it with 1. Errors are only logged, and a failed read never calls the delegate.
 */
using UnityEngine;
using GameSparks.Api.Responses;
using GameSparks.Api.Requests;

public static class PendingMatchDataRedis
{
    public static void SetPendingMatchData(string mypendingmatchID, bool matchinprogress, int mapnum)
    {
        new GameSparks.Api.Requests.LogEventRequest().SetEventKey(Constants.Event_WritePendingMatchInfo)
            .SetEventAttribute(Constants.GSPendingMatchIDKey, mypendingmatchID)
            .SetEventAttribute(Constants.GSGameInProgressKey, matchinprogress ? 1 : 0)
            .SetEventAttribute(Constants.GSDefaultMapNumKey, mapnum)
            .Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Set pending match id ...no errors");
                }
                else
                {
                    Debug.Log(response.Errors.JSON);
                }
            });
    }

    /// <summary>
    /// The match argument is not sent. It is handed back unchanged to del so the caller can pair
    /// the reply with its match. The map number is taken through .Value of a nullable int.
    /// </summary>
    public static void GetPendingMatchData(string mypendingmatchID, MyPendingMatchInfoDel del, FindPendingMatchesResponse._PendingMatch match)
    {
        new GameSparks.Api.Requests.LogEventRequest().SetEventKey(Constants.Event_ReadPendingMatchInfo)
            .SetEventAttribute(Constants.GSPendingMatchIDKey, mypendingmatchID)
            .Send((response) =>
                {
                    if (!response.HasErrors)
                    {
                        // With a null del, a successful reply is only logged.
                        if(del != null)
                            del(response.ScriptData.GetInt(Constants.GSGameInProgressKey) == 1, response.ScriptData.GetInt(Constants.GSDefaultMapNumKey).Value, match);
                        Debug.Log("Get pending match id ...no errors");
                    }
                    else
                    {
                        Debug.Log(response.Errors.JSON);
                    }
                });
    }
}
