/*
 * Runs free movement: stick vectors and thresholds pass straight to the player's free-move part,
 * and the action button calls the build action.
 */
using UnityEngine;

public class FreeMoveScheme : ControlScheme
{
    public FreeMoveScheme(Player playa) : base(playa)
    {
    }

    public override void ActionPressed() { playa._Build.Action(); }

    public override void FreeAxis(Vector2 stickvecNormal, float magnitude, float turnthresh, float movemin, float movemax)
    {
        playa._FreeMove.MoveFree(stickvecNormal, magnitude, turnthresh, movemin, movemax);
    }
}
