using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The energy side of a block (walls, pipes and the parts that make, store or spend energy): its
/// grid, the directions it won't connect in, and the energy it has this cycle. The parts that
/// produce, consume or send balls override the hooks.
/// </summary>
public class EnergyBlock : MonoBehaviour
{
    public Block block;
    public bool StartedUp;
    public EnergyGrid EGridImIn;
    public Direction[] DontConnectInTheseDirections = new Direction[0];
    public int MyEnergy;
    public int EnergyDueFromBank;
    public EnergyLines ConnectionLines;

    /// <summary>
    /// Run again by Block.Init once the facing is set, before the block joins a grid.
    /// </summary>
    public void Awake()
    {
        if (block == null)
        {
            block = GetComponent<Block>();
        }
        if (ConnectionLines == null)
        {
            ConnectionLines = GetComponentInChildren<EnergyLines>(true);
        }
    }

    public virtual void Startup(Block block)
    {
        this.block = block;
        StartedUp = true;
    }

    public virtual void Stop()
    {
        StartedUp = false;
        MyEnergy = 0;
    }

    public virtual void ConsumeEnergy(ref int energy, bool bankConnected, EnergyGrid grid)
    {
    }

    public virtual void ProduceEnergy(ref int energy)
    {
    }

    public virtual void ClearBalls()
    {
    }

    public virtual void RequestBalls(List<Coord> path, int amount, Block dest, EnergyGrid grid, TakeBankPath shallI, MyDel onlaunch = null)
    {
    }

    public virtual void BallArrived()
    {
    }

    public virtual void RemoteBallArrived()
    {
    }

    public virtual void SetFacing(Direction facing)
    {
    }

    public virtual void Connect(int activeConnections)
    {
    }

    /// <summary>
    /// What this block made this cycle and nobody took goes to the banks of its grid.
    /// </summary>
    public void SendExcessEToBank(EnergyGrid grid)
    {
        if (MyEnergy > 0)
        {
            ProsumerPaths.BankEnergyBalls(block, MyEnergy, grid);
        }
    }

    /// <summary>
    /// Told when a ball it asked for leaves its source.
    /// </summary>
    public void BallSent()
    {
    }
}
