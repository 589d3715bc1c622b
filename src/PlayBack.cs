/*
 * Replays a MatchRecording by enacting each recorded action once its WhenIdidit time is at or
 * before the scene time plus an offset. Begin restarts the coroutine, which waits one second and
 * then checks for due actions once per frame. JumpToThisTime only moves forward: it raises the
 * offset and enacts every action that becomes due, with sound effects muted through the static
 * noSFX flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayBack : MonoBehaviour
{
    public static bool noSFX;
    
    public static PlayBack Instance;
    public SetRecordingPlaybackSpeed _SetRecordingPlaybackSpeed;
    private MatchRecording record;
    public static int ActionNum;
    float additionalTime;
    int currentIndex;

    void Awake()
    {
        Instance = this;
    }

    public void Begin(MatchRecording recording)
    {
        record = recording;
        _SetRecordingPlaybackSpeed.Go();
        StopAllCoroutines();
        StartCoroutine(PlayRecord());
    }

    IEnumerator PlayRecord()
    {
        // Reset before the wait, so a jump made during it is not undone.
        currentIndex = 0;
        yield return new WaitForSeconds(1);

        while (currentIndex < record.Actions.Count)
        {
            VisDebug.SetTxt(Time.timeSinceLevelLoad.ToString("F2"));
            PlayActions();
            yield return null;
        }
    }

    /// <summary>
    /// Actions must be in time order. The loop stops at the first action not yet due and resumes
    /// from there on the next call. ActionNum exposes the index being enacted.
    /// </summary>
    void PlayActions()
    {
        for (int i = currentIndex; i < record.Actions.Count; i++)
        {
            if (record.Actions[i].WhenIdidit <= Time.timeSinceLevelLoad + additionalTime)
            {
                ActionNum = i;
                record.Actions[i].EnactMe();
                currentIndex = i + 1;
            }
            else
            {
                currentIndex = i;
                break;
            }
        }
    }

    /// <summary>
    /// At scene time 5 with offset 0, jumping to 12 sets the offset to 7 and enacts every action up
    /// to time 12 at once. Asking for a time already passed does nothing.
    /// </summary>
    public void JumpToThisTime(float timetoGoTo)
    {
        if (timetoGoTo < additionalTime+ Time.timeSinceLevelLoad)
        {
            return;
        }
        additionalTime = timetoGoTo - Time.timeSinceLevelLoad;
        noSFX = true;
        PlayActions();
        noSFX = false;
    }
}
