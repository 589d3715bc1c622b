/*
 * Win screen between tutorial maps: after 0.4 s it waits for a tap, then tells ProperTutorialMan
 * to advance and load the next map.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class YouWinTutorial : MonoBehaviour {

    const float AnimationTime = 1;

    void Start()
    {
        StartCoroutine(GotoNextTute());
    }

    IEnumerator GotoNextTute()
    {
        yield return new WaitForSeconds(0.4f);

        yield return StartCoroutine(Immobiliser.WaitForTap());

        ProperTutorialMan.YouWinTutorialDone();
    }
}
