using System.Collections;
using UnityEngine;

/// <summary>
/// The arena's screen: shows a message, with dots that count up where asked.
/// </summary>
public class TV : MonoBehaviour
{
    public static TV Instance;
    public TextMesh Display;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// With dots, the message ends in three dots that count up.
    /// </summary>
    public static void SetTxt(string txt, bool dots)
    {
        SetTxt(txt, dots ? 3 : 0);
    }

    public static void SetTxt(string txt, int dots)
    {
        if (Instance == null)
        {
            return;
        }
        Instance.StopAllCoroutines();
        Instance.Display.text = txt;
        if (dots > 0 && Instance.gameObject.activeInHierarchy)
        {
            Instance.StartCoroutine(Instance.Dots(txt, dots));
        }
    }

    IEnumerator Dots(string txt, int dots)
    {
        for (int i = 0; ; i = (i + 1) % (dots + 1))
        {
            Display.text = txt + new string('.', i);
            yield return new WaitForSeconds(0.5f);
        }
    }
}
