/*
 * Uploads a MatchData to the GameSparks backend as JSON under a lobby id, using the lobby data
 * attribute key that GetLobbyData reads back. It reports success or failure to the callback as
 * true or false.
 */
using UnityEngine;

public static class SetLobbyData
{
    public static void DoSetLobbyData(string lobbyid, MatchData data, BoolDelegate doneCallback)
    {
        string json = JsonUtility.ToJson(data);

        new GameSparks.Api.Requests.LogEventRequest().SetEventKey(Constants.Event_postNewLobbyData)
            .SetEventAttribute(Constants.EventAttribute_lobbyid, lobbyid)
            .SetEventAttribute(Constants.EventAttribute_lobbydata, json).Send((response) =>
            {
                if (!response.HasErrors)
                {
                    Debug.Log("Set lobby data ok");
                    doneCallback(true);
                }
                else
                {
                    Debug.LogError("Error setting lobby data");
                    doneCallback(false);
                }
            });
    }
}
