/*
 * Runs a five-button scheme where a direction turns in place while action is down and steps
 * otherwise, and ignores directions mid-move. The build action fires on press when nothing is
 * held, or on release when something already is.
 */
using UnityEngine;

public class Advanced5Button : ControlScheme
{
    bool ActionIsDown;

    bool PickedUpOnDown;

    public Advanced5Button(Player playa) : base(playa)
    {
    }

    public override void AxisOne(Direction dir)
    {
        if (playa._Move.Moving)
        {
            return;
        }

        if (ActionIsDown)
        {
            playa._Move.ActualTurn(dir, true, false);
        }
        else
        {
            playa._Move.LocalMove(dir);
        }
    }

    public override void ActionPressed()
    {
        if (playa._Build.AreYeHoldin() == false)
        {
            PickedUpOnDown = true;
            playa._Build.Action();
        }

        ActionIsDown = true;
    }

    public override void ActionReleased()
    {
        // When the press already ran the action, release skips it, so one press never fires it
        // twice.
        if (PickedUpOnDown == false)
        {
            playa._Build.Action();
        }

        ActionIsDown = false;
        PickedUpOnDown = false;
    }
}
