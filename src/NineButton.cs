/*
 * Runs a nine-button scheme: the first direction set moves and is ignored mid-move, the second
 * only turns, and the action fires once per press until released.
 */
using UnityEngine;

public class NineButton : ControlScheme
{
    bool actiondown = false;

    public NineButton(Player playa) : base(playa)
    {
    }

    public override void AxisOne(Direction dir)
    {
        if (playa._Move.Moving)
        {
            return;
        }

        playa._Move.LocalMove(dir);
    }

    public override void AxisTwo(Direction dir)
    {
        playa._Move.ActualTurn(dir, true, false);
    }

    public override void ActionPressed()
    {
        // Repeated ActionPressed calls while the button stays down are dropped until
        // ActionReleased clears the flag.
        if (actiondown) { return; }
        playa._Build.Action();
        actiondown = true;
    }

    public override void ActionReleased()
    {
        actiondown = false;
    }

}
