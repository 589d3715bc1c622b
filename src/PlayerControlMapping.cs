/*
 * Holds one player's keyboard binding as a dictionary from each of ten bound controls to a key,
 * filled from the constructor: two direction sets, action and hold. Because the dictionary is
 * keyed by control, the same KeyCode may be passed for several controls and each keeps it.
 */
using UnityEngine;

public class PlayerControlMapping
{
    public System.Collections.Generic.Dictionary<BoundControls, KeyCode> MyMapping = new System.Collections.Generic.Dictionary<BoundControls, KeyCode>();

    public PlayerControlMapping(KeyCode up, KeyCode down, KeyCode right, KeyCode left, KeyCode action, KeyCode hold, KeyCode up2, KeyCode down2, KeyCode right2, KeyCode left2)
    {
        this.MyMapping[BoundControls.Up] = up;
        this.MyMapping[BoundControls.Down] = down;
        this.MyMapping[BoundControls.Right] = right;
        this.MyMapping[BoundControls.Left] = left;
        this.MyMapping[BoundControls.Action] = action;
        this.MyMapping[BoundControls.Hold] = hold;
        this.MyMapping[BoundControls.Up2] = up2;
        this.MyMapping[BoundControls.Down2] = down2;
        this.MyMapping[BoundControls.Right2] = right2;
        this.MyMapping[BoundControls.Left2] = left2;
    }
}
