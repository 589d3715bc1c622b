/*
 * Singleton that shows tutorial messages on screen. Permanent messages, at the side or the bottom,
 * are tracked in LastMessage until deleted. DisplayMessage shows a dismissable message and lets
 * the caller yield until its MsgRead callback clears the displaying flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RightSideMessager : MonoBehaviour {

    public static RightSideMessager Instance;
    bool displaying;

    /// <summary>
    /// Holds only the most recent permanent message, whichever of the two Create methods made it.
    /// </summary>
    GameObject LastMessage;

    void Awake()
    {
        Instance = this;
    }

    public IEnumerator ReplacePermanentMessage(string msg)
    {
        // The 0.4 s gap happens only when an old message was actually removed.
        if (DeletePermanentMessage())
        {
            yield return new WaitForSeconds(0.4f);
        }
        
        CreatePermanentMessage(msg);
    }

    public static bool DeletePermanentMessage()
    {
        if(Instance.LastMessage != null)
        {
            Destroy(Instance.LastMessage);

            return true;
        }
        return false;
    }

    public static GameObject CreatePermanentBottomMessage(string msg)
    {
        Instance.LastMessage = Instantiate(Refs.Ref._Prefabs.BottomOfScreenMessage) as GameObject;

        Instance.LastMessage.GetComponent<RightSideOfScreenMessage>().Init(msg, null, true);

        return Instance.LastMessage;
    }

    public static GameObject CreatePermanentMessage(string msg)
    {
        Instance.LastMessage = Instantiate(Refs.Ref._Prefabs.RightSideOfScreenMessage) as GameObject;

        Instance.LastMessage.GetComponent<RightSideOfScreenMessage>().Init(msg, null, true);

        return Instance.LastMessage;
    }


    public IEnumerator DisplayMessage(string msg)
    {
        var temp = Instantiate(Refs.Ref._Prefabs.RightSideOfScreenMessage) as GameObject;


        temp.GetComponent<RightSideOfScreenMessage>().Init(msg, MsgRead, false);

        displaying = true;
        // Loops each frame until the message's dismissal calls MsgRead.
        while (displaying)
        {
            yield return null;
        }
    }

    void MsgRead()
    {
        displaying = false;
    }
}
