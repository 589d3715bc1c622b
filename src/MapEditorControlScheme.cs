/*
 * Moves the map editor camera with directions, acting at once in the frame of a fresh press and
 * then at most once per 0.1 seconds while held.
 */
using UnityEngine;

public class MapEditorControlScheme : ControlScheme
{
    MoveCameraWithKeys cammover;

    float lastMovedTime = 0;

    public MapEditorControlScheme(Player playa, MoveCameraWithKeys cammover) : base(playa)
    {
        this.cammover = cammover;
    }

    public override void AxisOne(Direction dir)
    {
        if (Time.unscaledTime != PressedDownTime)
        {
            if ((Time.unscaledTime - lastMovedTime) < 0.1f)
            {
                return;
            }
        }
        cammover.InputRecieved(dir);
        lastMovedTime = Time.unscaledTime;
    }
}
