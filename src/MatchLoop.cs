/*
 * Keeps the match music looping. GoNow skips ahead to boomtime when started earlier than that, and
 * Update wraps playback past endlooptime back to startlooptime plus the overshoot, so 74.5 s
 * becomes 12.0 s.
 */
using UnityEngine;

public class MatchLoop : MusicPlayer
{
    public float startlooptime = 11.875f;
    public float endlooptime = 74.375f;
    private float boomtime = 1.87345f;

    protected override void Start()
    {
    }

    protected override void GoNow()
    {
        if (Musak.time < boomtime)
        {
            Musak.time = boomtime;
        }
    }

    private void Update()
    {
        if (!Musak.isPlaying)
        {
            return;
        }

        if (Musak.time > endlooptime)
        {
            Musak.time = startlooptime + (Musak.time - endlooptime);
        }
    }
}
