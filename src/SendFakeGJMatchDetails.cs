/*
 * Button handler that builds mock match details for the chosen purpose and host role, sets a
 * match-end endpoint and sends them to the SDK as JSON.
 */
using Pelrazo;
using UnityEngine;

public class SendFakeGJMatchDetails : MonoBehaviour
{
    public PurposeForMatch WhichPurposeToSend;
    public bool Host;

    public void ButtonHit()
    {
        GJ_MatchDetailsFromPelrazo details = GJ_MockCreator.GetMockDetails(WhichPurposeToSend, Host);
        details.MatchEndEndpoint = "https://lounge-api.example/api/games/GAME_ID/matchEnded";
        GJ_PelrazoSDK.Instance.SendToGame_MatchDetails(JsonUtility.ToJson(details));
    }
}
