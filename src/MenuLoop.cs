/*
 * Plays menu music as an intro track that hands over to a looping match track. StartMusic starts
 * the intro past its lead-in unless it is already playing. Update swaps tracks at the end of the
 * intro and keeps the match track cycling between startlooptime and endlooptime. StartChillMusic
 * stops both and shows the Chill object instead.
 */
using UnityEngine;

public class MenuLoop : MonoBehaviour
{
    public AudioSource MenuIntro;
    public AudioSource MatchAll;
    public GameObject Chill;

    private const float leadinLength = 2.4995f;
    private const float startlooptime = 11.875f;
    private const float endlooptime = 74.375f;
    private const float endintrotime = 10.001f;

    public void Startintro()
    {
        MenuIntro.Play();
    }

    public void StartChillMusic()
    {
        Chill.SetActive(true);
        MenuIntro.Stop();
        MatchAll.Stop();
    }

    public void StartMusic()
    {
        Chill.SetActive(false);

        if (MenuIntro.isPlaying)
        {
            return;
        }

        // Skips the first 2.4995 s of the intro.
        MenuIntro.time = leadinLength;
        MenuIntro.Play(); //plays the track with intro attached
    }

    private void Update()
    {
        if (MenuIntro.isPlaying)
        {
            if (MenuIntro.time > endintrotime + leadinLength)
            {
                // Carries the overshoot into the loop track so the handover keeps time. At intro
                // time 12.52, past the 12.5005 threshold, the match track starts at 11.875 +
                // 0.0195 = 11.8945.
                float accumt = MenuIntro.time - (endintrotime + leadinLength);
                MenuIntro.Stop();

                MatchAll.Play();
                MatchAll.time = startlooptime + accumt;
            }
        }
        else
        {
            if (MatchAll.isPlaying)
            {
                if (MatchAll.time > endlooptime) // has passed from startup... then loop
                {
                    // Wraps by the overshoot, so 74.5 s becomes 12.0 s.
                    MatchAll.time = startlooptime + (MatchAll.time - endlooptime);
                }
            }
        }
    }
}
