/*
 * Turns on exactly one of three music objects for a match type. All three are deactivated first,
 * so calling this again never leaves two tracks active.
 */
using UnityEngine;

public class MusicPicker : MonoBehaviour {

    public GameObject MatchMusic;
    public GameObject WaitingMusic;
    public GameObject ChillMusic;

    public void Pick(SpecialMatchType matchtype)
    {
        MatchMusic.SetActive(false);
        WaitingMusic.SetActive(false);
        ChillMusic.SetActive(false);

        switch (matchtype)
        {
            case SpecialMatchType.ConTute:
                WaitingMusic.SetActive(true);
                break;
            case SpecialMatchType.Practice:
                ChillMusic.SetActive(true);
                break;
            // Any match type other than ConTute or Practice gets the match music.
            default:
                MatchMusic.SetActive(true);
                break;
        }

    }
}
