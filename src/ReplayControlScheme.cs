/*
 * Changes replay playback speed with left and right, acting at once on a fresh press and at most
 * every 0.5 seconds while held; other directions do nothing.
 */
using UnityEngine;

public class ReplayControlScheme : ControlScheme
{
    SetRecordingPlaybackSpeed SpeedController;

    float lastMovedTime = 0f;

    public ReplayControlScheme(Player playa, SetRecordingPlaybackSpeed speed) : base(playa)
    {
        this.SpeedController = speed;
    }

    public override void AxisOne(Direction dir)
    {
        if (Time.unscaledTime != PressedDownTime)
        {
            if ((Time.unscaledTime - lastMovedTime) < 0.5f)
            {
                return;
            }
        }

        if (dir == Direction.Left)
        {
            SpeedController.DecreaseSpeed();
        }
        else if (dir == Direction.Right)
        {
            SpeedController.IncreaseSpeed();
        }

        // Only left and right restart the 0.5-second wait, so up or down never delays the next
        // speed change.
        if (dir == Direction.Left || dir == Direction.Right)
        {
            lastMovedTime = Time.unscaledTime;
        }
    }
}
