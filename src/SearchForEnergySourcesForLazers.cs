/*
 * Searches an energy grid outward from a consumer block and requests energy balls from each source
 * reached until the required amount is covered. The constructor runs AStarSearch with a zero
 * heuristic and the goal Coord.Null, so SuccessCheck drives the search: it draws from each source
 * node it reaches and reports success once requiredEnergy drops below 1. Subclasses change which
 * blocks count as sources, how much each can give and how balls are requested. The base draws from
 * bank reserves, the pgen variant sends the consumer's energy into banks with room left, the shop
 * variant draws from wells, and the laser variant draws from active pgens.
 */
using System.Collections.Generic;

public class SearchForEnergySourcesForLazers
{
    /// <summary>
    /// Decreases as balls are requested; the search ends when it falls below 1.
    /// </summary>
    protected int requiredEnergy;
    protected EnergyGrid grid;
    protected Block consumer;

    public SearchForEnergySourcesForLazers(Block consumer, int amount, EnergyGrid grid)
    {
        requiredEnergy = amount;
        this.grid = grid;
        this.consumer = consumer;

        // The search starts inside the base constructor; C# still dispatches the virtual calls to
        // subclass overrides at this point.
        AStarSearch.GetPathFromTo(consumer.Position, Coord.Null, grid.getneighbours, Heuristic, SuccessCheck);
    }

    float Heuristic(Coord pos, Coord goal)
    {
        // Returning 0 gives no pull toward any goal, so expansion follows path cost alone.
        return 0;
    }

    bool SuccessCheck(AStarNode node)
    {
        if (!IsESourceHere(node.position))
        {
            return false;
        }

        if (GetESourceAvailableE(node.position) < 1)
        {
            return false;
        }

        // Takes the whole remainder if the source can cover it, or else all it has; for example,
        // needing 5 from a source holding 3 requests 3 and leaves 2 for later sources.
        if(GetESourceAvailableE(node.position) >= requiredEnergy)
        {
            RequestBalls(requiredEnergy, node, GetESourceEnergon(node.position));
        }
        else
        {
            RequestBalls(GetESourceAvailableE(node.position), node, GetESourceEnergon(node.position));
        }

        // Returning false after a partial fill keeps the search going to further sources.
        if(requiredEnergy < 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    protected virtual bool IsESourceHere(Coord cord)
    {
        return grid.BankBlocks.ContainsKey(cord);
    }

    protected virtual int GetESourceAvailableE(Coord cord)
    {
        return grid.BankBlocks[cord].Infra.EnergyReserve;
    }

    protected virtual EnergyBlock GetESourceEnergon(Coord cord)
    {
        return grid.BankBlocks[cord].Energon;
    }

    protected virtual void RequestBalls(int amount, AStarNode node, EnergyBlock energon)
    {
        requiredEnergy -= amount;

        energon.RequestBalls(GetPathFromESource(node), amount, consumer, grid, TakeBankPath.Before, energon.BallSent);
    }

    /// <summary>
    /// Appends the node itself to the route that led to it; reverse flips the order so the node end
    /// comes first.
    /// </summary>
    protected List<Coord> GetPathFromESource(AStarNode node, bool reverse = true)
    {
        List<Coord> path = new List<Coord>();
        path.AddRange(node.whereIcamefrom);
        path.Add(node.position);

        if(reverse)
        {
            path.Reverse();
        }

        return path;
    }

}



public class SearchForBanksForPgens : SearchForEnergySourcesForLazers
{
    public SearchForBanksForPgens(Block consumer, int amount, EnergyGrid grid) : base(consumer, amount, grid)
    {
    }

    /// <summary>
    /// Available here means room left in the bank, because energy flows into it instead of out.
    /// </summary>
    protected override int GetESourceAvailableE(Coord cord)
    {
        return grid.BankBlocks[cord].Infra.GetCapacityLeft();
    }

    protected override void RequestBalls(int amount, AStarNode node, EnergyBlock energon)
    {
        requiredEnergy -= amount;

        // Balls leave the consumer along the unreversed path toward the bank block.
        consumer.Energon.RequestBalls(GetPathFromESource(node, false), amount, energon.block, grid, TakeBankPath.After);
    }
}




public class SearchForEnergySourceForShop : SearchForEnergySourcesForLazers
{
    public SearchForEnergySourceForShop(Block consumer, int amount, EnergyGrid grid) : base(consumer, amount, grid)
    {
    }

    protected override void RequestBalls(int amount, AStarNode node, EnergyBlock energon)
    {
        requiredEnergy -= amount;

        // The energy is taken from the well's bank up front, passing the first position of the
        // well's path from its bank; energon must be an EnergyWell for these casts.
        energon.block.Infra.AlterEnergyAmount(-amount, ((EnergyWell)energon).PathFromBank.Path[0].position);

        ((EnergyWell)energon).RequestBallsForShop(GetPathFromESource(node), amount, consumer, grid, TakeBankPath.Before, null);
    }
}



public class SearchForPgensForLazer : SearchForEnergySourcesForLazers
{
    public SearchForPgensForLazer(Block consumer, int amount, EnergyGrid grid) : base(consumer,amount,grid)
    {
    }

    protected override bool IsESourceHere(Coord cord)
    {
        return grid.ActivePgens.ContainsKey(cord);
    }

    protected override int GetESourceAvailableE(Coord cord)
    {
        return grid.ActivePgens[cord].Energon.MyEnergy;
    }

    protected override EnergyBlock GetESourceEnergon(Coord cord)
    {
        return grid.ActivePgens[cord].Energon;
    }

    protected override void RequestBalls(int amount, AStarNode node, EnergyBlock energon)
    {
        requiredEnergy -= amount;
        // The pgen's stored energy is cut at once, so a later search sees the reduced amount.
        energon.MyEnergy -= amount;

        energon.RequestBalls(GetPathFromESource(node), amount, consumer, grid, TakeBankPath.Dont);
    }
}
