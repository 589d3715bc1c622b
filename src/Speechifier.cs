/*
 * Speech bubble that types a message one character per frame, plays a random voice clip and closes
 * after a set time or, if skippable, when the player confirms. Say positions the bubble high or
 * low, restarts its coroutines and stores the callback that StopSay invokes after hiding the
 * object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Speechifier : MonoBehaviour
{
    const float UpY = 6.37f;
    const float DownY = 0f;

    /// <summary>
    /// Text after the insertion point is wrapped in a fully transparent colour tag, so it keeps its
    /// space while hidden and the layout does not shift as letters appear.
    /// </summary>
    const string before = "<color=#00000000>";
    const string after = "</color>";

    public AudioSource NoiseMaker;

    public AudioClip[] Clips;

    public Text Txt;

    bool skippable;

    EmptyCallback messageComplete;

    /// <summary>
    /// Says the specified whattosay.
    /// </summary>
    /// <param name="whattosay">The whattosay.</param>
    /// <param name="LtronYpos">used to figure out where the text should be</param>
    /// <param name="done">Callback for on finish</param>
    public void Say(string whattosay, bool skippable, int LtronYpos, float timetosay, EmptyCallback done)
    {
        // Speaker positions below 5 put the bubble at the top, and all others at the bottom.
        if(LtronYpos < 5)
        {
            transform.position = new Vector3(transform.position.x, UpY, transform.position.z);
        }
        else
        {
            transform.position = new Vector3(transform.position.x, DownY, transform.position.z);
        }

        // Activated before the coroutines start, because an inactive object cannot run them.
        gameObject.SetActive(true);

        MakeNoise();

        messageComplete = done;

        this.skippable = skippable;

        // Clears the previous message's typing, timer and input wait so they cannot end this one
        // early.
        StopAllCoroutines();
        StartCoroutine(TypeTxt(whattosay));
        StartCoroutine(AutoStop(timetosay));
    }

    void MakeNoise()
    {
        NoiseMaker.clip = Clips[Random.Range(0, Clips.Length)];
        NoiseMaker.Play();
    }

    public void StopSay()
    {
        StopAllCoroutines();

        gameObject.SetActive(false);

        if (messageComplete != null)
        {
            messageComplete();
        }
    }

    System.Collections.IEnumerator AutoStop(float timetosay)
    {
        yield return new WaitForSeconds(timetosay);

        StopSay();
    }

    System.Collections.IEnumerator WaitForInput()
    {
        while(true)
        {
            // Confirms on Space, Return or button 0 of joystick 1.
            if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown("joystick " + 1 + " button 0"))
            {
                StopSay();
                break;
            }
            yield return null;
        }
    }

    System.Collections.IEnumerator TypeTxt(string origtxt)
    {

        for (int i = 0; i < origtxt.Length; i++)
        {
            // For example, with "Hi" at i = 1 the text shows H followed by a hidden i.
            Txt.text = origtxt.Insert(i, before) + after;
            yield return null;
        }

        Txt.text = origtxt;

        if(skippable)
        {
            StartCoroutine(WaitForInput());
        }
    }
}
