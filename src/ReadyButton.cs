/*
 * Toggles the local player's ready state and reports it to MatchManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReadyButton : MonoBehaviour
{
    public Button ReadyLaunchButton;
    public Text ReadyLaunchButtonText;

    /// <summary>
    /// Held locally, starting false whatever MatchManager holds.
    /// </summary>
    bool Ready = false;

    public void ButtonHit()
    {
        if (!Ready)
        {
            Ready = true;
            MatchManager.ImReady(true);
            // The label then offers the opposite action, so after readying it shows an unready
            // message.
            ReadyLaunchButtonText.text = Constants.GetRandomString(RandomStrings.UnReady);
        }
        else
        {
            Ready = false;
            MatchManager.ImReady(false);
            ReadyLaunchButtonText.text = Constants.GetRandomString(RandomStrings.Ready);
        }
    }
}
