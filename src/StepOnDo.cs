/*
 * Calls a callback with a player's key whenever a player stands on this block's position, with
 * options to fire only once and to rearm once nobody is on it.
 */
using System.Collections.Generic;
using UnityEngine;

public class StepOnDo : MonoBehaviour
{
    public IntDel DoThis;
    public Block _Block;
    public bool OnlyFireOnce;
    public bool ResetWhenStepOff;

    bool fired;

    private void Update()
    {
        bool PlayerOnIt = false; 
        foreach (KeyValuePair<int, Player> item in Refs.Ref.Players)
        {
            if(item.Value._Block.Position == _Block.Position)
            {
                PlayerOnIt = true;
                // Without OnlyFireOnce, fired stays false, so the callback runs every frame a
                // player stands there.
                if(!fired)
                {
                    DoThis(item.Key);
                }

                if (OnlyFireOnce)
                {
                    fired = true;
                    // Stops checking further players this frame once one has triggered.
                    break;
                }
            }
        }

        if(ResetWhenStepOff && !PlayerOnIt)
        {
            fired = false;
        }
    }
}
