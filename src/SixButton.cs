/*
 * Runs a six-button scheme: while hold is down a direction turns in place, otherwise it moves, and
 * the InvertHold preference swaps the two; input mid-move is ignored.
 */
using UnityEngine;

public class SixButton : ControlScheme
{
    bool holdIsDown = false;

    public SixButton(Player playa) : base(playa)
    {
    }

    public override void AxisOne(Direction dir)
    {
        if (playa._Move.Moving)
            return;

        bool turn = holdIsDown;

        // Example: with InvertHold on and hold released, turn becomes true, so the player turns
        // instead of moving.
        if (Constants.GetControlBool(ControlPrefs.InvertHold))
        {
            turn = !turn;
        }

        if (turn)
        {
            playa._Move.ActualTurn(dir, true, false);
        }
        else
        {
            playa._Move.LocalMove(dir);
        }
    }

    public override void ActionPressed() { playa._Build.Action(); }

    public override void HoldPressed()
    {
        holdIsDown = true;
    }

    public override void HoldReleased()
    {
        holdIsDown = false;
    }
}
