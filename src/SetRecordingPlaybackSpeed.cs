/*
 * Replay speed control: Go hands menu input to a replay control scheme, and the increase and
 * decrease methods step through a fixed table of time scales, clamped at both ends.
 */
using UnityEngine;

public class SetRecordingPlaybackSpeed : MonoBehaviour
{

    /// <summary>
    /// Index 4 is speed 1, which is normal time; index 0 pauses and the top index runs at 10 times.
    /// </summary>
    int speedIndex = 4;

    float[] speeds = new float[] { 0f, 0.1f, 0.25f, 0.5f, 1, 2, 4, 6, 8, 10};

    public void Go()
    {
        if(Refs.Ref.GM._Match.MatchType == SpecialMatchType.Demo | Refs.Ref.GM._Match.TuteDemo)
        {
            return;
        }

        InputManager.MenuControlScheme = new ReplayControlScheme(null, this);
        InputManager.SetControllingWhat(ControllingWhat.Menu);
    }

    public void IncreaseSpeed()
    {
        speedIndex += 1;

        if(speedIndex > speeds.Length - 1)
        {
            speedIndex = speeds.Length - 1;
        }

        SetSpeed();
    }

    public void DecreaseSpeed()
    {
        speedIndex -= 1;

        if(speedIndex < 0)
        {
            speedIndex = 0;
        }

        SetSpeed();
    }

    void SetSpeed()
    {
        // Once the round is over, the index still moves but the time scale is left unchanged.
        if(MatchManager.RoundIsOver)
        {
            return;
        }

        Time.timeScale = speeds[speedIndex];
        ArenaRefs.Instance._ReplaySpeedCanvas.SpeedChanged(speeds[speedIndex]);
    }
}
