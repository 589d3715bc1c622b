/*
 * Merges adjacent lasers of the same team and facing into bigger lasers when Constants.MegaLazers
 * is on. A static map of placed lasers is checked on placement to find the neighbour in front and
 * the one behind. Decide then either makes the new block the muzzle of the chain behind it,
 * rebuilds the whole contiguous line, or leaves it single. Removal breaks up the removed block's
 * group and re-places each survivor, so groups reform through the same placement path. A combined
 * laser has one muzzle holding the rest in ComponentsBehindMe, and each barrel points back to it
 * through MyMuzzle.
 */
using System.Collections.Generic;
using UnityEngine;


public static class LazerCombiner
{
    /// <summary>
    /// Placed laser blocks keyed by grid position. It is only filled while MegaLazers is on,
    /// because LazerPlaced returns before adding otherwise, and a later block at the same Coord
    /// overwrites the entry.
    /// </summary>
    static Dictionary<Coord, Block> AllLazers = new Dictionary<Coord, Block>();


    /// <summary>
    /// Returns null for an empty cell instead of throwing.
    /// </summary>
    static Block GetLazerHere(Coord here)
    {
        if (AllLazers.ContainsKey(here))
            return AllLazers[here];
        return null;
    }

    public static void LazerPlaced(Block newlazer)
    {
        if (!Constants.MegaLazers)
            return;


        // Registered before scanning, so rebuilds in IAmUnFront, which call back into this method
        // block by block, find the blocks already re-added.
        AllLazers[newlazer.Position] = newlazer;


        Lazer infront = null;
        Lazer behind = null;

        // Neighbours are one step along Facing and one step against it, and GetOtherLazerComponent
        // keeps a neighbour only if it is a same-team, same-facing laser.
        Block infrontb = GetLazerHere(newlazer.Position + newlazer.Facing.DirToCoord());
        infront = GetOtherLazerComponent(newlazer, infrontb);

        Block behindb = GetLazerHere(newlazer.Position + newlazer.Facing.Reverse().DirToCoord());
        behind = GetOtherLazerComponent(newlazer, behindb);

  

        Decide((Lazer) newlazer.Energon, newlazer, infront, behind);
    }

    /// <summary>
    /// Checks room against MaxLazerSize. Joining one chain needs that chain's NumOfAttachedLazers
    /// plus one, and bridging needs both counts plus one. Example with max 3: counts 1 and 1 give
    /// 1+1+1=3, which fits, so the whole line is rebuilt. Counts 2 and 2 give 5, so bridging fails,
    /// but 2+1 fits behind, so the new block becomes the muzzle in front of that chain.
    /// </summary>
    static void Decide(Lazer newlazer, Block newlazerBlock, Lazer infront, Lazer behind)
    {

        bool can_make_bigger = false;
        bool can_add_behind = false;
        bool can_add_infront = false;

        if (behind != null)
        { if (behind.NumOfAttachedLazers() + 1 <= Refs.Ref.GameOptions.MaxLazerSize) can_add_behind = true; }
        if (infront != null)
        { if (infront.NumOfAttachedLazers() + 1 <= Refs.Ref.GameOptions.MaxLazerSize) can_add_infront = true; }

        if (infront != null && behind != null)
        { if (infront.NumOfAttachedLazers() + 1 + behind.NumOfAttachedLazers() <= Refs.Ref.GameOptions.MaxLazerSize) can_make_bigger = true; }


   

        //both in front and behind
        if (can_make_bigger)
        {
            IAmUnFront(newlazerBlock);
        }else


        //behind can add behind, and infront can add infront
        if (infront != null && behind != null && !can_add_behind)
        {
            if (can_add_infront)
            {
                IAmUnFront(newlazerBlock);
            }
            else
                IAmAlone(newlazer);
        }
        else

        //AM BEHIND add to infront
        if   (can_add_behind)
        {
            IAmInFront(newlazer, behind);
            return;
        }
        else

        //AM IN FRONT combine with behind
        if (can_add_infront)
        {
            IAmUnFront(newlazerBlock);
            return;
        }
        else

        //alone
        IAmAlone(newlazer);
    }

    /// <summary>
    /// Raises the damage type one step above the chain behind. The new muzzle takes that block and
    /// everything listed behind it, and each of those becomes a barrel pointing at the new muzzle
    /// with its own list cleared, so only the muzzle holds the list.
    /// </summary>
    static void IAmInFront(Lazer newlazer, Lazer behind)
    {
        DamageType newdamtype = IncrementDamage(behind._DamageType);

        //new is now muzzle, behind i s now barrel
        newlazer.SetRole(BigLaserRole.Muzzle);
        newlazer.SetDamageType(newdamtype);
        newlazer.ComponentsBehindMe.Add(behind);
        newlazer.ComponentsBehindMe.AddRange(behind.ComponentsBehindMe);
        newlazer.MyMuzzle = newlazer;

        behind.SetRole(BigLaserRole.Barrel);
        behind.SetDamageType(newdamtype);
        behind.MyMuzzle = newlazer;
        behind.SetReceptacles();

        foreach (Lazer he in behind.ComponentsBehindMe)
        {
            he.SetRole(BigLaserRole.Barrel);
            he.SetDamageType(newdamtype);
            he.MyMuzzle = newlazer;
            he.ComponentsBehindMe.Clear();
            he.SetReceptacles();
        }
        behind.ComponentsBehindMe.Clear();
    
        newlazer.SetReceptacles();

    }

    /// <summary>
    /// Resets every block in the run to a single laser and unregisters it, then places them again
    /// from the rearmost forward. Each placement therefore sees only blocks already re-added behind
    /// it, and chains grow from the back, split wherever MaxLazerSize stops them.
    /// </summary>
    static void IAmUnFront(Block newlazerblock)
    { 
        //worst case scenario, cause a massive refresh. ouch.
        List<Block> contigs = new List<Block>();
        contigs.Add(newlazerblock);

        GetLazersInThisDirection(newlazerblock, newlazerblock.Facing, true, ref contigs);
        GetLazersInThisDirection(newlazerblock, newlazerblock.Facing.Reverse(), false, ref contigs);

        foreach (Block contig in contigs)
        {
            AllLazers.Remove(contig.Position);
            IAmAlone((Lazer) contig.Energon);
        }

        foreach (Block contig in contigs)
        {
            LazerPlaced(contig);
        }


    }

    static void GetLazersInThisDirection(Block startBlok, Direction scandir, bool addToEnd, ref List<Block> contigs)
    {
        
        Coord nextpos = startBlok.Position + scandir.DirToCoord();

        // Walks cell by cell until a gap, another team or another facing. The scan itself has no
        // length limit.
        for (;true;)
        {
            Block nexBlok = GetLazerHere(nextpos);

            if (nexBlok == null)
                return;

            if (nexBlok.TeamNum != startBlok.TeamNum)
                return;

            if (nexBlok.Facing != startBlok.Facing)
                return;

            // Forward finds are appended and backward finds inserted at index 0. Example: two
            // blocks behind and one in front of new block N give [b2, b1, N, f1], rearmost first.
            if (addToEnd)
                contigs.Add(nexBlok);
            else
                contigs.Insert(0, nexBlok);

            nextpos += scandir.DirToCoord();
        }

    }

    /// <summary>
    /// Resets a laser to a one-block muzzle of itself with base damage and nothing behind it.
    /// </summary>
    static void IAmAlone(Lazer newlazer)
    {
        newlazer.MyMuzzle = newlazer;
        newlazer.SetRole(BigLaserRole.Muzzle);
        newlazer.SetDamageType(DamageType.OneNormal);
        newlazer.ComponentsBehindMe.Clear();
        newlazer.SetReceptacles();
    }

    /// <summary>
    /// Gathers the removed block's family and resets each member. Every survivor is unregistered
    /// before any is re-placed, so placements never see stale neighbours, and then each one goes
    /// back through LazerPlaced to regroup.
    /// </summary>
    public static void LazerRemoved(Block gonelazerblock)
    {
        AllLazers.Remove(gonelazerblock.Position);

        //if cant find who i am part of, dont need to update (must have already done it if first of 2 blocks destroyed)
        Lazer gonelazer = (Lazer)gonelazerblock.Energon;
        if (gonelazer._DamageType == DamageType.OneNormal)
            return;    
       
        List<Lazer> componentsInThisFamily = new List<Lazer>();
        // Walks the muzzle's list from the end and adds the muzzle last. This sets the order in
        // which survivors are re-placed.
        for (int i = gonelazer.MyMuzzle.ComponentsBehindMe.Count-1; i > -1; i--)
        {
            if (gonelazer.MyMuzzle.ComponentsBehindMe[i] != gonelazer)
                componentsInThisFamily.Add(gonelazer.MyMuzzle.ComponentsBehindMe[i]);
        }
        if (gonelazer != gonelazer.MyMuzzle)
            componentsInThisFamily.Add(gonelazer.MyMuzzle);


        IAmAlone(gonelazer);
        gonelazer.SetReceptacles();

        foreach (Lazer lzr in componentsInThisFamily)
        {
            AllLazers.Remove(lzr.block.Position);
            IAmAlone(lzr);
        }
      
        foreach (Lazer he in componentsInThisFamily)
        {
            LazerPlaced(he.block);
        }
    }

    /// <summary>
    /// Returns the neighbour's Lazer component only when the block exists, shares the team, is a
    /// Lazer and faces the same way; otherwise it returns null.
    /// </summary>
    static Lazer GetOtherLazerComponent(Block newlazer, Block adjacent)
    {

        if (adjacent != null)
        {
            if (adjacent.TeamNum == newlazer.TeamNum)
            {
                if (adjacent.WhatAmI == Things.Lazer)
                {
                    if (adjacent.Facing == newlazer.Facing)
                    {
                        return adjacent.GetComponent<Lazer>();
                    }
                }
            }
        }
        return null;

    }

    /// <summary>
    /// Steps to the next DamageType value, clamped so it never goes past TenLazerBlocks.
    /// </summary>
    static DamageType IncrementDamage(DamageType orig)
    {
        return (DamageType) Mathf.Min((int) orig + 1, (int)DamageType.TenLazerBlocks);
    }
}
