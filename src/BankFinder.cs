/*
 * Static holder for FindBanksInOrderOfCloseness, which returns at once without touching any state.
 */
using UnityEngine;

public static class BankFinder
{
    public static void FindBanksInOrderOfCloseness()
    {
        return;
    }
}
