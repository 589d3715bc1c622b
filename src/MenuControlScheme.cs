/*
 * Routes input to menu controls: the press frame moves at once, holding repeats after
 * Constants.MenuMoveAgainTime, and the stick repeats on its own timer; action calls Activate.
 */
using UnityEngine;

public class MenuControlScheme : ControlScheme
{
    public MenuControls _MenuControls;

    bool actiondown = false;

    private float MovedWithStickTime = 0;

    public MenuControlScheme(Player playa, MenuControls menctrls) : base(playa)
    {
        _MenuControls = menctrls;
    }

    public override void AxisOne(Direction dir)
    {
        if (Time.unscaledTime == PressedDownTime)
        {
            _MenuControls.DirectionalInputRecieved(dir);
        }
        else if (Time.unscaledTime - PressedDownTime > Constants.MenuMoveAgainTime)
        {
            // Resetting PressedDownTime makes each repeat wait a full MenuMoveAgainTime from the
            // previous one.
            PressedDownTime = Time.unscaledTime;

            _MenuControls.DirectionalInputRecieved(dir);
        }
    }

    public override void AxisOneStick(Direction dir)
    {
        // 0.18 is the mean time for the 2 "moving sound and stuff" thing, so it will match up
        if (Time.unscaledTime - MovedWithStickTime < Constants.MenuMoveAgainTime)
            return;

        // This timer is kept apart from PressedDownTime, so stick and d-pad repeats never reset
        // each other.
        MovedWithStickTime = Time.unscaledTime;

        _MenuControls.DirectionalInputRecieved(dir);
    }

    public override void ActionPressed()
    {
        _MenuControls.Activate();
    }
}
