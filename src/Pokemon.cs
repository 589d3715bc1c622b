/*
 * Runs a Pokemon-style scheme that ignores input mid-move. With StopOnReverse on, pressing
 * opposite the facing only turns; on the mover's FirstFreeFrame it turns and moves at once;
 * otherwise a new direction turns and the facing direction moves.
 */
using UnityEngine;

public class Pokemon : ControlScheme
{
    public Pokemon(Player playa) : base(playa)
    {
    }

    public override void AxisOne(Direction dir)
    {
        if (playa._Move.Moving)
        {
            return;
        }

        if (Constants.GetControlBool(ControlPrefs.StopOnReverse) && DirectionTools.Reverse(playa._Move.Facing) == dir)
        {
            playa._Move.LocalTurn(dir);
            return;
        }

        if (playa._Move.FirstFreeFrame)
        {
            TurnAndMove(dir);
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
