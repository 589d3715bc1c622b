/*
 * Waits a few seconds, shows a "looking for match" indicator, then asks the shared matchmaking
 * manager for a 1v1 automatch. The not-found callback issues the same request again. Activate and
 * Deactivate and the two button handlers switch between the indicator and the start button. Where
 * a search should end, they stop the pending startup coroutine and cancel the matchmaking request.
 */
using System.Collections;
using UnityEngine;

public class Automatcher : MonoBehaviour {

    public GameObject LookingForMatch;
    public GameObject LookForMatchButton;
    /// <summary>
    /// Starts true, so Activate does nothing until Deactivate has cleared it.
    /// </summary>
    private bool active = true;

    void Start() {
        // this needs to ensure that multiple calls don't result in multiple
        // or differently timed enumerators running
        StopAllCoroutines();
        StartCoroutine(StartupSequence());
    }
    const float waitAfterLoad = 4f;
    const float waitAfterAppear = 4f;

    private IEnumerator StartupSequence() {
        yield return new WaitForSeconds(waitAfterLoad);
        ShowLookingGFX(true);
        yield return new WaitForSeconds(waitAfterAppear);
        LookForMatch();
    }

    /// <summary>
    /// Null hides both the indicator and the button; true or false shows exactly one of them.
    /// </summary>
    private void ShowLookingGFX(bool? looking) {
        if (looking == null) {
            LookingForMatch.SetActive(false);
            LookForMatchButton.SetActive(false);
        }
        else {
            LookingForMatch.SetActive(looking.Value);
            LookForMatchButton.SetActive(!looking.Value);
        }
    }

    /// <summary>
    /// Rerunning Start restarts the whole delayed sequence, about 8 seconds (4 plus 4) before the
    /// request.
    /// </summary>
    public void Activate() {
        if (active) return;
        Start();
        active = true;
    }

    public void Deactivate() {
        // Stopped before the early return, so a pending startup sequence ends even when already
        // inactive.
        StopAllCoroutines();
        if (!active) return;
        ShowLookingGFX(null);
        StopLookingForMatch();
        active = false;
    }

    public void StopLookingButtonPressed() {
        StopAllCoroutines();
        ShowLookingGFX(false);
        StopLookingForMatch();
    }

    public void StartLookingButtonPressed() {
        ShowLookingGFX(true);
        LookForMatch();
    }

    // Tell the server to find you a match
    private void LookForMatch() {
        MyGSManager.Instance.FindPlayers(Constants.GSMatchShortCode_Automatch1v1, MatchFound, MatchNotFound);
    }

    private void StopLookingForMatch() {
        MyGSManager.Instance.CancelMatchmakingRequest(Constants.GSMatchShortCode_Automatch1v1);
    }

    private void MatchFound() {
        // nothing happens here
    }

    /// <summary>
    /// Requests again at once, so searching goes on until cancelled.
    /// </summary>
    private void MatchNotFound() {
        LookForMatch();
    }

}
