/*
 * Exercises the SDK end to end with a simulated match. SendFakeMatchDataToSelf serializes mock
 * host details with a replaced endpoint and passes them to the SDK's receiving method, so the
 * normal parse-and-notify path runs. When GotMatchDetails fires, SimulateGame waits 2.5 seconds
 * and builds results for the first player of each of the first two teams. If the details are host
 * details, it posts the results and logs the outcome.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Pelrazo
{
    public class GJ_TestPelrazoSDK : MonoBehaviour
    {
        void Awake()
        {
            // Unsubscribed in OnDestroy, so the static event holds no destroyed object.
            GJ_PelrazoSDK.GotMatchDetails += GotMatchDetails;
        }


        void OnDestroy()
        {
            GJ_PelrazoSDK.GotMatchDetails -= GotMatchDetails;
        }


        void Start()
        {

        }


        void SendFakeMatchDataToSelf()
        {
            GJ_VisualDebugger.AddLine("[TEST] Sending fake match data to self...");
            var details = GJ_MockCreator.MakeMatchDetails(true);
            // The mock carries a placeholder endpoint; replacing it gives the results post a URL
            // to target.
            details.MatchEndEndpoint = "https://lounge-api.example/api/games/YOUR_GAME_ID/matchEnded";

            GJ_PelrazoSDK.Instance.SendToGame_MatchDetails(JsonUtility.ToJson(details));
        }


        void GotMatchDetails()
        {
            StartCoroutine(SimulateGame());
        }


        IEnumerator SimulateGame()
        {
            GJ_VisualDebugger.AddLine("Starting match...");

            var matchDetails = GJ_PelrazoSDK.GetMatchDetails();
            // Null here means there is no SDK instance or no parsed details, so the match is
            // abandoned.
            if (matchDetails == null)
            {
                GJ_VisualDebugger.AddLine("Failed to start match b/c match details are invalid.");
                yield break;
            }

            GJ_VisualDebugger.AddLine("Started match.");

            // Fake a game for 2.5 seconds
            yield return new WaitForSeconds(2.5f);

            GJ_VisualDebugger.AddLine("Finished match. Yay!");

            // Prepare match results
            var matchResults = new GJ_MatchResults()
            {
                PlayerResults = new List<GJ_PlayerResult>()
                {
                    new GJ_PlayerResult()
                    {
                        // Requires at least two teams with one player each; details with fewer,
                        // such as the one-team mocks, throw here.
                        UniquePersistantID = matchDetails.Teams[0].Players[0].UniquePersistantID,
                        Winner = true,
                        Score = 10,
                    },
                    new GJ_PlayerResult()
                    {
                        UniquePersistantID = matchDetails.Teams[1].Players[0].UniquePersistantID,
                        Winner = false,
                        Score = 3,
                    }
                }
            };

            // Send results to Pelrazo
            if (matchDetails.IsHost == false)
            {
                // The check is repeated inside SendMatchResultsToPelrazo, which also skips
                // non-hosts.
                GJ_VisualDebugger.AddLine("Not sending match results to Pelrazo API b/c not host.");
                yield break;
            }

            GJ_VisualDebugger.AddLine("Sending match results to Pelrazo API... "+ matchResults.ToString());
            GJ_PelrazoSDK.SendMatchResultsToPelrazo(matchResults, SendGameResultsResponse);
        }


        /// <summary>
        /// Only the success flag is used; the response body and error string are ignored.
        /// </summary>
        void SendGameResultsResponse(bool suceeded, string response, string error)
        {
            if (suceeded)
            {
                GJ_VisualDebugger.AddLine("Sent match results.");
            }
            else
            {
                GJ_VisualDebugger.AddLine("Failed to send match results.");
            }
        }

    }

}
