using GameSparks.Api.Messages;
using GameSparks.Api.Responses;
using System.Collections;
using UnityEngine;
using Pelrazo;

public class PelraZoJoinMatch : MonoBehaviour
{
    bool matchFound;

    string matchShortCode;

    /// <summary>
    /// The short code is specific to the type of game being Join()'ed. The host is expected to be using the correct short code.
    /// </summary>
    /// <param name="shortcode"></param>
    public void Join(string shortcode)
    {
        matchShortCode = shortcode;
        matchFound = false;
        GJ_VisualDebugger.AddLine("Joining");
        StopAllCoroutines();
        StartCoroutine(ProcessRefresh());
    }

    /// <summary>
    /// Cancels, requests and lists about every 3.5 s. The loop ends only after MatchFound has set
    /// matchFound.
    /// </summary>
    IEnumerator ProcessRefresh()
    {
        while(true)
        {
            if(matchFound)
            {
                break;
            }

            GJ_VisualDebugger.AddLine("looking for hosted match");

            // cancel any prev match
            CancelRequest();
            yield return new WaitForSeconds(0.25f);

            // request our match
            MakeGSRequest();
            yield return new WaitForSeconds(0.25f);

            // second check if not matched
            ListMatches();
            yield return new WaitForSeconds(3f);
        }
    }

    private void CancelRequest()
    {
        MyGSManager.Instance.CancelMatchmakingRequest(matchShortCode);
    }

    private void MakeGSRequest()
    {
        MatchManager.Joining();
        MyGSManager.Instance.FindCustomMatch(new EmptyCallback(MatchFound), new EmptyCallback(MatchNotFound), matchShortCode, true);
    }

    public void MatchFound()
    {
        matchFound = true;

        // may well never be called so dont do anything here

    }

    public void MatchNotFound()
    {
        // may well never get called so ignore

    }

    void ListMatches()
    {
        MyGSManager.Instance.ListCustomMatches(new PendingMatchInfoDel(ListRetrieved), matchShortCode);
    }

    void ListRetrieved(FindPendingMatchesResponse._PendingMatch match)
    {
        if (match.MatchData == null)
        {
            return;
        }
        else
        {
            // Pending matches without the external ID key are skipped.
            if (!match.MatchData.ContainsKey(Constants.GSExternalMatchID))
            {
                return;
            }

            // Joins only the match whose external ID equals this platform match's ID, the value
            // the host supplied.
            if (match.MatchData.GetString(Constants.GSExternalMatchID) == GJ_PelrazoSDK.GetMatchDetails().UniquePersistantID)
            {
                GJ_VisualDebugger.AddLine("match with correct ID found, joining");
                MyGSManager.Instance.JoinCustomMatch(match, new EmptyCallback(FailedToJoin));
            }
        }
    }

    void FailedToJoin()
    {
        
    }
}
