/*
 * Shows a title and subtitle, waits 0.4 s before listening for a tap, then waits for one and
 * destroys itself unless dontdestroy is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Intertitle : MonoBehaviour {

    public Text TitleTxt;
    public Text SubtitleTxt;

    const float ShowtitleTime = 1.5f;
    
    public IEnumerator ShowTitle(string msg, string subtitle, bool dontdestroy)
    {
        TitleTxt.text = msg;
        SubtitleTxt.text = subtitle;

        yield return new WaitForSeconds(0.4f);

        yield return StartCoroutine(Immobiliser.WaitForTap());

        if(!dontdestroy)
        {
            Destroy(gameObject);
        }
    }
}
