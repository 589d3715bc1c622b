/*
 * Runs a classic five-button scheme: a direction first turns the player to face it, the same
 * direction again moves, and input mid-move is ignored.
 */
using UnityEngine;

public class Classic5Button : ControlScheme
{
    public Classic5Button(Player playa) : base(playa)
    {
    }

    public override void AxisOne(Direction dir)
    {
        if (playa._Move.Moving)
        {
            return;
        }

        if (playa._Move.Facing != dir)
        {
            playa._Move.LocalTurn(dir);
        }
        else
        {
            playa._Move.LocalMove(dir);
        }
    }

    public override void ActionPressed() { playa._Build.Action(); }
}
