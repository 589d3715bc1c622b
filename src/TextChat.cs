/*
 * Runs the in-game text chat. Incoming lines become coloured text rows that beep and scroll the
 * view to the bottom. Update sends the typed line on Return and, while typing, reports only the
 * start and stop of typing to other players. A sent line is shown locally through TextRecieved
 * before it is passed on to MyGSManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TextChat : MonoBehaviour
{
    static TextChat Instance;
    public GameObject TextPrefab;
    public Transform TextParent;
    public InputField Input;
    public ScrollRect scrollRect;
    public AudioSource TinyBeep;
    /// <summary>
    /// Not read anywhere shown; typing state is tracked through lastInputLength instead.
    /// </summary>
    bool imTyping;
    /// <summary>
    /// Input length from the previous frame, compared with the current length to detect typing
    /// starting or stopping.
    /// </summary>
    int lastInputLength;

    private void Awake()
    {
        Instance = this;
    }
    public static void TextRecieved(string txt, int playernum)
    {
        if (Instance == null) { return; }
        if (txt == null) { return; }
        // Lines that arrive while the chat is inactive are dropped rather than queued.
        if (!Instance.gameObject.activeInHierarchy) { return; }
        Color colour = playerColours.HighLightColorFromPlayerNum(playernum);
        Instance.TextRecievedMono(txt, colour);
    }
    void TextRecievedMono(string txt, Color col)
    {

        TinyBeep.Play();
        GameObject newone = Instantiate(TextPrefab, TextParent);
        Text textt = newone.GetComponent<Text>();
        textt.text = txt;
        // Black is swapped for white before the colour is applied.
        if (col == Color.black) { col = Color.white; }
        textt.color = col;
        StartCoroutine(ScrollToBottom());
    }

    IEnumerator ScrollToBottom()
    {
        // Waiting until the end of the frame applies the scroll after the new row has been added;
        // 0 is the bottom of a ScrollRect.
        yield return new WaitForEndOfFrame();
        scrollRect.verticalNormalizedPosition = 0;
    }

    void Update()
    {

        if (Input.text.Length > 0)
        {
            // Fully qualified because the Input field hides Unity's Input class inside this type.
            if (UnityEngine.Input.GetKeyDown(KeyCode.Return))
            {
                TextSent();
                // Reset to 0 because the field was just cleared, so the next frame reports no
                // change.
                lastInputLength = 0;
                return;
            }
        }
        CheckImTyping();
    }
    void CheckImTyping()
    {
        // Sends ImTyping(true) only when the length goes from 0 to non-zero, and ImTyping(false)
        // only when it goes back to 0, not every frame.
        if (lastInputLength == 0)
        {
            if (Input.text.Length > 0)
            {
                MyGSManager.Instance.ImTyping(true);

            }
        }
        if (lastInputLength > 0)
        {
            if (Input.text.Length == 0)
            {
                MyGSManager.Instance.ImTyping(false);

            }
        }
        lastInputLength = Input.text.Length;
    }
    public void TextSent()
    {
        BroadcastText(MyGSManager.Instance.MyDisplayName + ": " + Input.text);
        Input.text = "";
        Input.ActivateInputField();
    }
    public static void BroadcastText(string txt)
    {
        TextRecieved(txt, MyGSManager.WhatsMyPeerID());
        MyGSManager.Instance.IChatted(txt);
    }
}
