/*
 * Works out which shop a recorded buy or sell happened at during playback. It fills in positions
 * that were not recorded, or that older recordings left at zero.
 */
using UnityEngine;

public static class ReplayTools
{
    public static Coord SortOutMyShoppos(RecordedActionBuy buy)
    {
        return SortOutShoppos(buy.Shoppos, buy.Postv20, buy.PlayerNum, buy.ThingBought);
    }
    public static Coord SortOutMyShoppos(RecordedActionSell sell)
    {
        return SortOutShoppos(sell.Shoppos, sell.Postv20, sell.PlayerNum, Things.Nothing);
    }
    /// <summary>
    /// A Null position is looked up from the player's team base. An old recording's zero position
    /// is kept only when the block there is a shop selling that item; otherwise it is also looked
    /// up. Any other position is returned as recorded.
    /// </summary>
    public static Coord SortOutShoppos(Coord Shoppos, bool afterV20, int playernum, Things bought)
    {
        if (Shoppos == Coord.Null)
        {
            return GetShopCoord(playernum, bought);
        }
        else if (!afterV20 && Shoppos == Coord.Zero)   //before bases, shops could be built at zero if they'd destroyed a block there.
            {
                Block b = Refs.Ref._SolidsGrid.GetThingHere(Coord.Zero);
                if (b == null)
                {
                    return GetShopCoord(playernum, bought);
                }
                else if (b.WhatAmI != Things.Shop || b._Shop == null || b._Shop.WhatISell != bought)
                {
                    return GetShopCoord(playernum, bought);
                }
            }
        return Shoppos;
    }
    static Coord GetShopCoord(int PlayerNum,Things ThingBought)
    {
        // Sells carry Things.Nothing, which is looked up as the team's wall shop.
        if (ThingBought == Things.Nothing)
            ThingBought = Things.Wall;
        return ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(Refs.Ref.Players[PlayerNum].Pinfo.TeamNum).getShop(ThingBought).Position;
    }
}
