/*
 * Settles the same unique block being held by two players in an online match that is not against
 * AI. The holder with the lower player number keeps it, the other holder is told it holds a dupe,
 * and every grid block with that ID is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public static class DupeChecker 
{
    public static void BlockPickedUpByRemote(UniqueBlockID id,int playernum)
    {
        if (!ShouldIProceed( id))
            return;

        if (id == null)
            return;

        foreach (KeyValuePair<int,Player> p in Refs.Ref.Players) {
            //if the remote that was started picked up a dupe, then destroy the actual dupe that doesn't it's tied too.
            if (p.Value._Build.WhatsIDofThingYereHoldin() == id) {
                // Lower player number wins: if remote 2 picks up what player 1 holds, player 2 is
                // flagged, and if player 3 holds it, player 3 is flagged; a match on playernum
                // itself does nothing.
                if (p.Key > playernum) {
                    p.Value._Build.YouAreHoldingDupe();
                }
                if (p.Key < playernum) {
                    Refs.Ref.Players[playernum]._Build.YouAreHoldingDupe();
                }

            }
        }
        DestroyDupesOnGrid( id);
    }

    public static void DestroyDupesOnGrid(UniqueBlockID id)
    {
        if (!ShouldIProceed( id ) )
            return;

       
        foreach (Block b in Refs.Ref._SolidsGrid.GetAll()) {
            if (b.ID == id) {
                Object.Destroy(b.gameObject);
            }
        }
    }

    static bool ShouldIProceed(UniqueBlockID id)
    {
        if (Refs.Ref.GM._Match == null)
            return false;

        if (Refs.Ref.GM._Match.MatchType != SpecialMatchType.Online)
            return false;

        if (Refs.Ref.GM._Match.VSAI)
            return false;

        if (id == null)
            return false;

        return true;
    }
}
