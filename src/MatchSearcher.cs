using System.Collections;
using UnityEngine;

public class MatchSearcher : MonoBehaviour
{
    bool doSearch;
    EmptyCallback callWhenStopped;

    /// <summary>
    /// Stops any earlier wait so only one search loop is running.
    /// </summary>
    public void SearchForMatch()
    {
        doSearch = true;
        StopAllCoroutines();
        StartCoroutine(SearchWhenLoggedOn());
    }

    /// <summary>
    /// The callback runs after the current search request fails, or at once if the search still
    /// waits for logon; the request itself is not cancelled.
    /// </summary>
    public void StopSearch(EmptyCallback whenover)
    {
        doSearch = false;
        callWhenStopped = whenover;
    }

    private IEnumerator SearchWhenLoggedOn()
    {
        while (doSearch)
        {
            if (MyGSManager.Instance.IamLoggedOn)
            {
                SearchOnce();
                yield break;
            }

            yield return null;
        }

        // Stopped before logon: no request was made, so nothing will fail to call back.
        if (callWhenStopped != null)
        {
            callWhenStopped();
        }
    }

    private void SearchOnce()
    {
        MyGSManager.Instance.FindPlayers(Constants.GSMatchShortCode_onevoneonline, MatchFound, MatchNotFound);
    }

    /// <summary>
    /// Nothing happens here on success.
    /// </summary>
    private void MatchFound()
    {
    }

    private void MatchNotFound()
    {
        // Retries as soon as a search fails, until StopSearch is called.
        if (doSearch)
        {
            SearchOnce();
            return;
        }

        if (callWhenStopped != null)
        {
            callWhenStopped();
        }
    }
}
