/*
 * Runs an eight-button scheme: the first direction set only moves and is ignored mid-move, while
 * the second and third sets turn to that direction and then fire the build action at once.
 */
using UnityEngine;

public class EightButton : ControlScheme
{
    public EightButton(Player playa) : base(playa)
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
        playa._Build.Action();
    }

    public override void AxisThree(Direction dir)
    {
        AxisTwo(dir);
    }
}
