/*
 * Static toggles that apply to every player or every block, locking movement and build actions.
 * Also provides coroutines that wait for a specific purchase, placement or tap. The waits poll
 * once per frame and finish only when their condition is met, so they are yielded from a coroutine
 * sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class Immobiliser
{
    public static void ImmobilisePlayers(bool immobileornot)
    {
        foreach (var p in Refs.Ref.Players.Values)
        {
            p._Move.Immobile = immobileornot;
        }
    }

    /// <summary>
    /// Each player gets its own new list, so removing a bought item from one player's list leaves
    /// the others intact. The list is replaced even when restricted is false.
    /// </summary>
    public static void PlayersCanOnlyBuyThis(bool restricted,params Things[] canonlybuythese)
    {
        foreach (var p in Refs.Ref.Players.Values)
        {
            List<Things> list = new List<Things>();

            list.AddRange(canonlybuythese);

            p._Build.BuyRestricted = restricted;
            p._Build.CanOnlyBuyThese = list;
        }
    }

    public static void PlayersCantSell(bool restricted)
    {
        foreach (var p in Refs.Ref.Players.Values)
        {
            p._Build.SellRestricted = restricted;
        }
    }

    public static void PlayersCantPlace(bool restricted)
    {
        foreach (var p in Refs.Ref.Players.Values)
        {
            p._Build.PlaceRestricted = restricted;
        }
    }

    public static void PlayersCantPickup(bool restricted)
    {
        foreach (var p in Refs.Ref.Players.Values)
        {
            p._Build.PickupRestricted = restricted;
        }
    }

    public static void RestrictAllBlocks()
    {
        foreach (var l in Refs.Ref._SolidsGrid.GetAll())
        {
            l.Restricted = true;
        }
    }

    public static IEnumerator WaitUntilBought(int playerindex, Things thing)
    {
        while (true)
        {
            if (CheckBought(playerindex, thing))
            {
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Returns true only when the player is holding the given thing and it is still in their
    /// allowed list. The entry is removed on success, so a second check for the same thing returns
    /// false unless the thing is added again.
    /// </summary>
    public static bool CheckBought(int playerindex, Things thing)
    {
        if (Refs.Ref.Players[playerindex]._Build.AreYeHoldin())
        {
            if (Refs.Ref.Players[playerindex]._Build.WhatAreYeHoldin() == thing)
            {
                if (Refs.Ref.Players[playerindex]._Build.CanOnlyBuyThese.Contains(thing))
                {
                    Refs.Ref.Players[playerindex]._Build.CanOnlyBuyThese.Remove(thing);
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Polls the solids grid each frame until a block of that kind sits at the position. A
    /// different kind of block there keeps it waiting.
    /// </summary>
    public static IEnumerator WaitForThingToBePlaced(Things thing, Coord pos)
    {
        while (true)
        {
            if (IsThisBlockHere(thing, pos))
            {
                break;
            }
            yield return null;
        }
    }

    public static bool IsThisBlockHere(Things thing, Coord pos)
    {
        Block blok = Refs.Ref._SolidsGrid.GetThingHere(pos);
        if (blok != null)
        {
            if (blok.WhatAmI == thing)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Ends on a mouse click, on a touch beginning, or when player 1's tutorial callback is cleared
    /// elsewhere. The callback is set first so that clearing can be detected, and it is cleared on
    /// exit in every case.
    /// </summary>
    public static IEnumerator WaitForTap()
    {
        Refs.Ref.Players[1]._Build.TuteMessageCallback = new EmptyCallback(NotNull);
        while (true)
        {
            if(Refs.Ref.Players[1]._Build.TuteMessageCallback == null)
            {
                break;
            }
            if (Input.GetMouseButtonDown(0))
            {
                break;
            }
            foreach (Touch t in Input.touches)
            {
                if (t.phase == TouchPhase.Began)
                {
                    // Ends the wait at the loop's next check.
                    Refs.Ref.Players[1]._Build.TuteMessageCallback = null;
                    break;
                }
            }
            yield return null;
        }
        Refs.Ref.Players[1]._Build.TuteMessageCallback = null;
    }

    /// <summary>
    /// Empty body; it only gives the callback a non-null value.
    /// </summary>
    public static void NotNull()
    {

    }
}
