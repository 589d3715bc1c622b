/*
 * Energy ball source for a shop block: it refuses connections on its facing side and, when asked,
 * emits the requested number of balls one at a time along a given path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShopEnergon : EnergyBallSource
{
    public override void SetFacing(Direction facing)
    {
        DontConnectInTheseDirections = new Direction[] { facing };
    }

    public override void Startup(Block block)
    {
        if (StartedUp)
        {
            return;
        }

        base.Startup(block);
        // With Multiplier 9, the gap between balls is a ninth of the base production period.
        Multiplier = 9;
        betweenBallsTime = Constants.EProductionRatedPerXSecs / Multiplier;
        // Clears running coroutines, so only those started later by RequestBalls run.
        StopAllCoroutines();
    }

    public override void RequestBalls(List<Coord> path, int amount, Block dest, EnergyGrid grid, TakeBankPath shallI, MyDel onlaunch = null)
    {
        // Each request gets its own coroutine, so overlapping requests emit side by side.
        StartCoroutine(ReleaseBalls(amount, new EnergyBallInfo(path, dest, shallI), dest.Energon));
    }

    IEnumerator ReleaseBalls(int amount, EnergyBallInfo info, EnergyBlock client)
    {
        for (int i = 0; i < amount; i++)
        {
            EmitThisBall(info);
            yield return new WaitForSeconds(Constants.ShopEballInterval);
        }
    }
}
