/*
 * Cycles through saved match recordings. Enter loads the list and plays index 0; each
 * OneReplayDone moves to the next, wrapping around, and launches it after 7.5 seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class DemoModeReplayer : MonoBehaviour {

    public static DemoModeReplayer Instance;

    void Awake()
    {
        Instance = this;
    }

    static List<MatchRecording> Recordings;
    static int WhichRecordingToPlay;

    public static void EnterDemoReplayMode()
    {
        WhichRecordingToPlay = 0;
        Recordings = ViewReplays.GetSavedMatchRecordings();
        // With no recordings, nothing is launched.
        if (Recordings.Count < 1)
        {
            return;
        }
        Instance.PlayNextReplay();
    }

    public static void OneReplayDone()
    {
        WhichRecordingToPlay += 1;
        // Wraps around: with 3 recordings, moving past index 2 gives 3, which is greater than 2,
        // so the index resets to 0.
        if (WhichRecordingToPlay> Recordings.Count -1)
        {
            WhichRecordingToPlay = 0;
        }
        Instance.InvokePlayNext();
    }

    const float PlayNextReplayTime = 7.5f;

    public void InvokePlayNext()
    {
        Invoke("PlayNextReplay", PlayNextReplayTime);
    }

    void PlayNextReplay()
    {
        Refs.Ref.GM.CustomMatchReplayLaunched(Recordings[WhichRecordingToPlay], true, false);
    }
    
}
