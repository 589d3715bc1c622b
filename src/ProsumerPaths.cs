/*
 * Entry points for moving energy balls between consumers, banks and power generators on an energy
 * grid. Each method constructs a search object and keeps no reference to it, so the request is
 * started by that constructor.
 */
using UnityEngine;

public static class ProsumerPaths
{
    public static void LazerRequestEnergyBallsFromBank(Block consumer, int amount, EnergyGrid grid)
    {
        new SearchForEnergySourcesForLazers(consumer, amount, grid);
    }
    public static void ShopRequestEnergyBallsFromBank(Block consumer, int amount, EnergyGrid grid)
    {
        new SearchForEnergySourceForShop(consumer,amount,grid);
    }
    public static void ConsumerRequestEnergyBallsFromPgens(Block consumer, int amount, EnergyGrid grid)
    {
        new SearchForPgensForLazer(consumer, amount, grid);
    }
    public static void BankEnergyBalls(Block source, int amount, EnergyGrid grid)
    {
        new SearchForBanksForPgens(source, amount, grid);
    }
}
