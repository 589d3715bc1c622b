/*
 * One message panel. Permanent panels hide the tap hint and take no callback. Other panels
 * register MessageDismissed with player 1's build component; once dismissed, they hide their text,
 * wait 0.4 s, call back and destroy themselves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RightSideOfScreenMessage : MonoBehaviour {
    
    public Text Message;
    public GameObject TapToDismiss;
    EmptyCallback imDoneCallback;

    bool permanent;

    public void Init(string msg, EmptyCallback callback, bool permo)
    {
        permanent = permo;

        Message.text = msg;

        if(permo)
        {
            if (TapToDismiss != null)
            {
                TapToDismiss.SetActive(false);
            }
        }
        else
        {
            imDoneCallback = callback;
            Refs.Ref.Players[1]._Build.TuteMessageCallback = MessageDismissed;
        }
    }

    public void MessageDismissed()
    {
        Instantiate(Refs.Ref._Prefabs.HitButtonDing);
        Message.gameObject.SetActive(false);
        TapToDismiss.SetActive(false);

        StartCoroutine(WaitToCallBack());
    }

    IEnumerator WaitToCallBack()
    {
        // Permanent panels skip the delay; the 0.05 s wait after the callback comes before the
        // panel is destroyed.
        yield return new WaitForSeconds(permanent ? 0f : 0.4f);

        imDoneCallback();

        yield return new WaitForSeconds(0.05f);

        Destroy(gameObject);
    }
}
