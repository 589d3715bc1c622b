using System.Collections.Generic;
using UnityEngine;
using System.Linq;
/*
 * This is something to replace the dictionary with 
 * A grid that conains all of the connected blocks on this energy team.
 * 
 * Major reason to use this rather than just Grid[Coord] is to increase control over connectivity
 *  and enable connection points for energyconnections eg. lines
 */


public class EnergyGrid
{
    public Dictionary<Coord, Block> Elements = new Dictionary<Coord, Block>();
    public Dictionary<Coord, Block> BankBlocks = new Dictionary<Coord, Block>();

    public List<Infrastructure> ActualBanks = new List<Infrastructure>();
    public Dictionary<Coord, Block> ActivePgens = new Dictionary<Coord, Block>();

    /// <summary>
    /// A grid counts as connected as soon as it holds any bank block.
    /// </summary>
    public bool Connected { get { return BankBlocks.Count > 0; } }

    public int teamnum;

    private List<Block> ElementsOrdered;

    /// <summary>
    /// Pgens add energy only while sitting on a power node; only main lasers subtract their usage.
    /// </summary>
    public int GetNetEProduction()
    {
        int TotalE = 0;
        foreach (Block b in Elements.Values) {
            if (b.WhatAmI == Things.Pgen) {
                if (Refs.Ref._PowerNodes.IsSomethingHere(b.Position))
                    TotalE += PowerNode.EnergyFromMagnitude(Refs.Ref._PowerNodes.GetThingHere(b.Position).HPType);                   
            }
            else if (b.WhatAmI == Things.Lazer) {
                if (((Lazer)b.Energon)._BigLaserRole == BigLaserRole.Muzzle) {
                        TotalE -= Lazer.LazerEngyUsageDetermine(((Lazer)b.Energon)._DamageType);
                }               
            }
        }
        return TotalE;
    }

    public int GetTotalBankedEnergy()
    {
        int tot = 0;
        foreach (Infrastructure i in ActualBanks)
            tot += i.EnergyReserve;
        return tot;
    }

    //doing all of this in here fixes problems with there not being enough energy balls to satisfy everything
    public void EstablishEnergyContracts()
    {
        //ordered by time placed so as to promote towers making fully mined pgens take priority and not make bank stop where i want mining and money to be
        ElementsOrdered = Elements.Values.OrderBy(o => o.TimePlaced).ToList();

        // Produce runs for all blocks before any consume, so the shared total is complete when
        // consumption starts.
        int ToBeConsumed = 0;
        foreach (Block b in ElementsOrdered) {
            if (b == null)
                continue;

            if (b.Energon == null)
                continue;

            b.Energon.ClearBalls();
            b.Energon.ProduceEnergy(ref ToBeConsumed);
        }
        foreach (Block b in ElementsOrdered)
        {
            if (b == null)
                continue;

            if (b.Energon == null)
                continue;

            b.Energon.ConsumeEnergy(ref ToBeConsumed,BankBlocks.Count > 0,this);
        }

        Infrastructure bank = ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(teamnum);
        if (bank == null)
            return;

        //if the bank is low on energy send energy to bank
        if (bank.EnergyReserve >= Constants.MaxEnergyBankAmount)
            return;

        //dump to bank         
        foreach (Block b in ActivePgens.Values)
        {
            if (b == null)
                continue;

            if (b.Energon == null)
                continue;

            b.Energon.SendExcessEToBank(this);
        }


    }

    //first gets the block position where it will all end up, unless i can find a faster way of doing this
    //calculates if this block is something it needs to be concious of (eg. load path, spot and value, bank, generation)
    //gets its neighbours, if theyre on this grid, adds this to the neighbours grid and vice versa
    public EnergyGrid(Block FirstElement)
    {
        // The first block sets the grid's team number.
        FirstElement.Energon.EGridImIn = this;
        Elements[FirstElement.Position] = FirstElement;
        teamnum = FirstElement.TeamNum;
        CheckBankBlock(FirstElement);
        CheckActivePgen(FirstElement);
        ConnectToNeighbours(FirstElement);
    }

    /// <summary>
    /// Joins a block only when some neighbour already here and the block both allow a connection
    /// facing each other; stops at the first match.
    /// </summary>
    public bool ConnectNewItem(Block block)
    {
        foreach (Coord c in block.Position.VonNeumann()) {
            if (Elements.ContainsKey(c)) {
                
                if (ShouldIConnectInThisDirection(block , c) && ShouldIConnectInThisDirection(Elements[c], block.Position)) {
                    
                    block.Energon.EGridImIn = this;

                    CheckBankBlock(block);
                    CheckActivePgen(block);
                    ConnectToNeighbours(block);
                    return true;
                }
            }
        }
        return false;
    }

   

    bool AmISetToConnectInThisDirection(Block blok, Coord dir)
    {
        foreach (Direction d in blok.Energon.DontConnectInTheseDirections) {           
            if (DirectionTools.CoordToDir(dir) == d)
                return false;
        }

        return true;
    }

    /// <summary>
    /// Both sides must allow it: the block toward the neighbour and the neighbour back the opposite
    /// way.
    /// </summary>
    public bool ShouldIConnectInThisDirection(Block blok, Coord neighbour)
    {
        Coord dir = neighbour - blok.Position;

        if (!AmISetToConnectInThisDirection(blok, dir)) {
            return false;
        }

        if (Elements.ContainsKey(neighbour) && Elements[neighbour] != null && Elements[neighbour].Energon != null) {
            foreach (Direction d in Elements[neighbour].Energon.DontConnectInTheseDirections) {
                if (DirectionTools.Reverse(DirectionTools.CoordToDir(dir)) == d)
                    return false;
            }
        }
        

        return true;
    }

    private void ConnectToNeighbours(Block block)
    {
        foreach (Coord c in block.Position.VonNeumann()) {
            Direction d = DirectionTools.CoordToDir(c - block.Position);

            // Pipe segments draw lines on every side they allow, even with no neighbour there.
            if (block.WhatAmI == Things.PipeSegment)
            {
                if(AmISetToConnectInThisDirection(block, c - block.Position))
                    block.Energon.ConnectionLines.Connect(d, true, block.TeamNum, block.WhatAmI);
            }

            if (ShouldIConnectInThisDirection(block, c) && Elements.ContainsKey(c)) {

                block.Energon.ConnectionLines.Connect(d, true, block.TeamNum, block.WhatAmI);
                Elements[c].Energon.ConnectionLines.Connect(DirectionTools.Reverse(d), true, block.TeamNum, Elements[c].WhatAmI);
            }
                
        }
        // The block is added after its links, so it is never its own neighbour.
        Elements[block.Position] = block;
    }


    /// <summary>
    /// Points every block of the other grid at this one first; on a shared key the other grid's
    /// entry wins.
    /// </summary>
    public void MergeIntoMe(EnergyGrid other)
    {
        foreach (Block b in other.Elements.Values) {
            b.Energon.EGridImIn = this;
        }
        MergeDict(Elements, other.Elements);
        MergeDict(BankBlocks, other.BankBlocks);
        MergeDict(ActivePgens, other.ActivePgens);
        MergeInfras(ActualBanks, other.ActualBanks);
    }

    private void MergeInfras(List<Infrastructure> me, List<Infrastructure> other)
    {
        foreach (Infrastructure i in other) {
            if(!me.Contains(i))
                me.Add(i);
        }
    }

    private void MergeDict(Dictionary<Coord, Block> me, Dictionary<Coord, Block> other)
    {
        foreach (Coord c in other.Keys)
            me[c] = other[c];
    }

    /// <summary>
    /// Clears only this block's side of its lines; the removed block's own lines are left as they
    /// are.
    /// </summary>
    public void Remove(Block block)
    {
        block.Energon.EGridImIn = null;
        Elements.Remove(block.Position);
        DisconnectNeighbours(block);
    }

    private void DisconnectNeighbours(Block block)
    {
        foreach (Coord c in block.Position.VonNeumann()) {
            if (Elements.ContainsKey(c))
            {
                Direction d = DirectionTools.CoordToDir(c - block.Position);
                Elements[c].Energon.ConnectionLines.Connect(DirectionTools.Reverse(d), false, block.TeamNum, Elements[c].WhatAmI);
            }
            
        }
    }

    private void CheckBankBlock(Block subject)
    {
        // Matches the exact type, so subclasses of EnergyWell or Pgen are not counted.
        if (subject.Energon.GetType() == typeof(EnergyWell)) {
            BankBlocks[subject.Position] = subject;
            if (subject.Infra != null)
                if(!ActualBanks.Contains(subject.Infra))
                    ActualBanks.Add(subject.Infra);
        }
    }

    private void CheckActivePgen(Block subject)
    {
        if (subject.Energon.GetType() == typeof(Pgen) && Refs.Ref._PowerNodes.IsSomethingHere(subject.Position)) {
            ActivePgens[subject.Position] = subject;
        }
    }

    //this is if the grids function as a network
    internal List<PositionAndCost> getneighbours(Coord position, Coord lastpos)
    {
        //get neighbours, if the neighbour is on this grid, instantiate it to return.

        List<PositionAndCost> returner = new List<PositionAndCost>();

        foreach (Coord c in position.VonNeumann()) {
            if (Elements.ContainsKey(c) && Elements[c] != null && ShouldIConnectInThisDirection(Elements[position], c)) {
                returner.Add(new PositionAndCost(c, Elements[c].WhatAmI == Things.PipeSegment ? 0.53333336f : 1f));
            }
        }

        return returner;
    }
}
