/*
 * Fetches a lobby's match data from the GameSparks backend by sending a log event with the lobby
 * id, then rebuilds a MatchData from the JSON string in the reply's script data. The callback gets
 * null when the request reports errors, when the reply has no lobby data key, or when parsing
 * throws.
 */
using System;
using UnityEngine;

using GameSparks.Api.Messages;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using GameSparks.Core;

public static class GetLobbyData
{
    public static void DoGetLobbyData(string lobbyid, MatcDataDelegate doneCallback)
    {
        new GameSparks.Api.Requests.LogEventRequest().SetEventKey(Constants.Event_getNewLobbyData)
            .SetEventAttribute(Constants.EventAttribute_lobbyid, lobbyid).Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Gotmatchdata");
                    doneCallback(GotData(response));
                }
                else
                {
                    Debug.LogError("ERROR getting match data");
                    doneCallback(null);
                }
            });
    }
    /// <summary>
    /// Returns null instead of throwing, so DoGetLobbyData can pass the result straight to its
    /// callback. An exception from JsonUtility is logged and leaves the result null.
    /// </summary>
    static MatchData GotData(GameSparks.Api.Responses.LogEventResponse response)
    {
        if (response.ScriptData == null)
        {
            return null;
        }

        if (!response.ScriptData.ContainsKey(Constants.EventAttribute_lobbydata))
        {
            return null;
        }

        MatchData loadedata = null;

        try
        {
            loadedata = JsonUtility.FromJson<MatchData>(response.ScriptData.GetString(Constants.EventAttribute_lobbydata));
        }
        catch (Exception e)
        {
            Debug.LogError("couldnt parse lobby data from json");
        }

        return loadedata;
    }
}
