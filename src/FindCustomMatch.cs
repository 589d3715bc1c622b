/*
 * Runs the custom-match browser. Each refresh clears the shown entries, cancels any earlier
 * matchmaking request, files a new one and then asks for the list of pending matches, pausing
 * briefly between steps. Each listed match that carries a pending-match ID is looked up further,
 * and those not in progress become list items cloned from a template. The extra toggle picks the
 * match short code for every one of these calls. Join failures show a random message and return to
 * the join menu after 1.5 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GameSparks.Api.Responses;

public class FindCustomMatch : MonoBehaviour
{
    public GameObject Joining;
    public GameObject Display;

    public GameObject FailMessage;
    public Text FailTxt;

    public GameObject CustomMatchListItemPrefab;
    public Transform ScrollWindowContents;

    public GameObject RefreshButton;
    public Button RefeshButtonButton;

    public Toggle ExtraToggle;

    private bool back;

    void Start()
    {
        StartCoroutine(ProcessRefresh(true));
    }

    IEnumerator ProcessRefresh(bool firsttime)
    {
        // Hidden for the whole sequence so a refresh can't be pressed mid-run, and shown again
        // after the list request has had a second.
        RefreshButton.gameObject.SetActive(false);

        foreach (Transform childTransform in ScrollWindowContents)
        {
            // Inactive children are left in place.
            if (childTransform.gameObject.activeSelf)
            {
                GameObject.Destroy(childTransform.gameObject);
            }
        }

        // cancel any prev match
        CancelRequest();
        yield return new WaitForSeconds(0.25f);

        // request our match
        MakeGSRequest();
        yield return new WaitForSeconds(0.25f);

        // second check if not matched
        ListMatches();
        yield return new WaitForSeconds(1f);
        
        RefreshButton.gameObject.SetActive(true);
    }

    private void CancelRequest()
    {
        MyGSManager.Instance.CancelMatchmakingRequest(GetMatchShortCode(ExtraToggle.isOn));
    }

    private void MakeGSRequest()
    {
        MatchManager.Joining();
        MyGSManager.Instance.FindCustomMatch(new EmptyCallback(MatchFound), new EmptyCallback(MatchNotFound), GetMatchShortCode(ExtraToggle.isOn), ExtraToggle.isOn);
    }

    private string GetMatchShortCode(bool extra)
    {
        if (extra)
        {
            return Constants.GSMatchShortCode_multicustommatch;
        }
        return Constants.GSMatchShortCode_customonevone;
    }

    public void MatchFound()
    {
        // found!
    }

    public void MatchNotFound()
    {
        // Each miss files a fresh request straight away.
        MakeGSRequest();
    }

    public void RefreshButtonHit()
    {
        // Stops any refresh still running, so the old sequence can't interleave with the new one.
        StopAllCoroutines();
        StartCoroutine(ProcessRefresh(false));
    }

    private void ListMatches()
    {
        MyGSManager.Instance.ListCustomMatches(new PendingMatchInfoDel(ListRetrieved), GetMatchShortCode(ExtraToggle.isOn));
    }

    private void ListRetrieved(FindPendingMatchesResponse._PendingMatch match)
    {
        // Matches with no data or no pending-match ID are skipped. The rest go to a second lookup
        // that reports whether the match is in progress and its map number.
        if (match.MatchData != null)
        {
            if (match.MatchData.ContainsKey(Constants.GSPendingMatchIDKey))
            {
                PendingMatchDataRedis.GetPendingMatchData(match.MatchData.GetString(Constants.GSPendingMatchIDKey), new MyPendingMatchInfoDel(PendingMatchInfoRetrieved), match);
            }
        }
    }

    private void PendingMatchInfoRetrieved(bool inprogress, int mapnum, FindPendingMatchesResponse._PendingMatch match)
    {
        if (inprogress)
        {
            return;
        }

        // Numbers past the last map type fall back to 0. With five map types, valid values are 0
        // to 4, so 7 becomes 0.
        if (mapnum > System.Enum.GetValues(typeof(DefaultMapType)).Length - 1)
        {
            mapnum = 0;
        }

        // instantiate a map list item
        CustomMatchListItemPrefab.SetActive(true);
        GameObject mymatch = Instantiate(CustomMatchListItemPrefab, ScrollWindowContents);
        CustomMatchListItemPrefab.SetActive(false);

        mymatch.GetComponent<CustomMatchListItem>().Init(match, this, (DefaultMapType)mapnum);
    }

    private bool AmIInThisMatch(FindPendingMatchesResponse._PendingMatch match)
    {
        foreach (FindPendingMatchesResponse._PendingMatch._MatchedPlayer player in match.MatchedPlayers)
        {
            if (player.PlayerId == GameSparks.Core.GS.GSPlatform.UserId)
            {
                return true;
            }
        }
        return false;
    }

    public void MatchButtonHit()
    {
        Joining.SetActive(true);
        Display.SetActive(false);
    }
    
    public void JoinMatchFailed()
    {
        FailedToJoin(Constants.GetRandomString(RandomStrings.Failed));
    }
    public void JoinMatchFailedCusItsInProgress()
    {
        FailedToJoin(Constants.GetRandomString(RandomStrings.MatchInProgress));
    }

    void FailedToJoin(string msg)
    {
        FailTxt.text = msg;
        FailMessage.SetActive(true);

        // Called by name, so the string must match the ResetMenu method.
        Invoke("ResetMenu", 1.5f);
    }

    void ResetMenu()
    {
        MenuDelegates.Join();
    }

    public void CancelJoinButtonHit()
    {
        ResetMenu();
    }

    public void BackButtonHit()
    {
        CancelRequest();
    }
}
