/*
 * Briefly shows the replay speed, such as "2X", then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ReplaySpeedCanvas : MonoBehaviour
{
    public Text SpeedTxtDisplay;

    public void SpeedChanged(float speed)
    {
        SpeedTxtDisplay.text = speed.ToString() + "X";
        // Activated before StartCoroutine, which can't run on an inactive object.
        gameObject.SetActive(true);

        // Restarts the timer so each change gets a full 2.5 seconds.
        StopAllCoroutines();

        StartCoroutine(ShowSpeed());
    }

    IEnumerator ShowSpeed()
    {
        // Realtime, so Time.timeScale doesn't stretch or shrink the delay.
        yield return new WaitForSecondsRealtime(2.5f);
        gameObject.SetActive(false);
    }
}
