/*
 * Records a match as a list of timestamped player actions that can later be replayed by calling
 * EnactMe on each one. The live Actions list is not serialized. Serialize copies each action into
 * the list for its exact type so the recording can be stored, and DeSerialize merges those lists
 * back into Actions ordered by time. So Serialize must run before saving and DeSerialize after
 * loading. Each action class keeps only the data its replay needs, and it acts on the player,
 * build or grid objects reached through Refs.Ref.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[System.Serializable]
public class MatchRecording
{
    /// <summary>
    /// Stored form of DatePlayed, because the DateTime field itself is not serialized. Serialize
    /// writes it and DeSerialize rebuilds DatePlayed from it.
    /// </summary>
    public long DatePlayedTicks;
    public int MyPlayerNum;
    public MatchData MatchData;
    public string FilePath;


    /// <summary>
    /// These two fields exist only in memory; the typed lists below are what gets stored.
    /// </summary>
    [System.NonSerialized] public System.DateTime DatePlayed = System.DateTime.MinValue;
    [System.NonSerialized] public List<RecordedAction> Actions = new List<RecordedAction>();

    public List<RecordedActionTurn> Turns = new List<RecordedActionTurn>();
    public List<RecordedActionMove> Moves = new List<RecordedActionMove>();
    public List<RecordedActionBuy> Buys = new List<RecordedActionBuy>();
    public List<RecordedActionSell> Sells = new List<RecordedActionSell>();
    public List<RecordedActionPlace> Places = new List<RecordedActionPlace>();
    public List<RecordedActionPickup> Pickups = new List<RecordedActionPickup>();
    public List<RecordedActionLazerOn> LazerOns = new List<RecordedActionLazerOn>();
    public List<RecordedActionLazerOff> LazerOffs = new List<RecordedActionLazerOff>();
    public List<RecordedActionBlockDie> BlockDies = new List<RecordedActionBlockDie>();
    public List<RecordedActionPlayerDie> PlayerDies = new List<RecordedActionPlayerDie>();


    public MatchRecording(int myplayernum,MatchData matchdata)
    {
        MyPlayerNum = myplayernum;
        this.MatchData = matchdata;
        this.DatePlayed = System.DateTime.Now;
    }
    public void Serialize()
    {
        DatePlayedTicks = DatePlayed.Ticks;
        // Types are compared exactly, so an action whose class derives from one of these types
        // falls through to the error log and stays out of the stored lists.
        foreach(RecordedAction action in Actions)
        {
            if (action.GetType() == typeof(RecordedActionTurn))
                Turns.Add((RecordedActionTurn)action);
            else if (action.GetType() == typeof(RecordedActionMove))
                Moves.Add((RecordedActionMove)action);
            else if (action.GetType() == typeof(RecordedActionBuy))
                Buys.Add((RecordedActionBuy)action);
            else if (action.GetType() == typeof(RecordedActionSell))
                Sells.Add((RecordedActionSell)action);
            else if (action.GetType() == typeof(RecordedActionPickup))
                Pickups.Add((RecordedActionPickup)action);
            else if (action.GetType() == typeof(RecordedActionPlace))
                Places.Add((RecordedActionPlace)action);
            else if (action.GetType() == typeof(RecordedActionLazerOn))
                LazerOns.Add((RecordedActionLazerOn)action);            
            else if (action.GetType() == typeof(RecordedActionLazerOff))
                LazerOffs.Add((RecordedActionLazerOff)action);
            else if (action.GetType() == typeof(RecordedActionBlockDie))
                BlockDies.Add((RecordedActionBlockDie)action);
            else if (action.GetType() == typeof(RecordedActionPlayerDie))
                PlayerDies.Add((RecordedActionPlayerDie)action);
            else
                Debug.LogError("unknown recording action");
        }
    }
    /// <summary>
    /// Rebuilds Actions from the typed lists. Actions can be null here because it is not
    /// serialized, which is why the check below is needed.
    /// </summary>
    public void DeSerialize()
    {
        DatePlayed = new System.DateTime(DatePlayedTicks);
        if (Actions == null)
        {
            Actions = new List<RecordedAction>();
        }
        Actions.AddRange(Turns);
        Actions.AddRange(Moves);
        Actions.AddRange(Buys);
        Actions.AddRange(Sells);
        Actions.AddRange(Places);
        Actions.AddRange(Pickups);
        Actions.AddRange(LazerOns);
        Actions.AddRange(LazerOffs);
        Actions.AddRange(BlockDies);
        Actions.AddRange(PlayerDies);
        // OrderBy is stable, so actions with equal WhenIdidit keep the order they were added in:
        // turns before moves, moves before buys, and so on down to player deaths.
        Actions = Actions.OrderBy(o => o.WhenIdidit).ToList();
    }

}

/// <summary>
/// Base of every recorded action: who acted and when, plus EnactMe to repeat the action during
/// playback.
/// </summary>
[System.Serializable]
public abstract class RecordedAction
{
    /// <summary>
    /// Set true for every action recorded through this constructor. ReplayTools treats a false
    /// value as an older recording whose zero shop position has to be checked against the grid.
    /// </summary>
    public bool Postv20;
    public int PlayerNum;
    /// <summary>
    /// Seconds since the level loaded when the action was recorded, read from
    /// Time.timeSinceLevelLoad. DeSerialize sorts the actions by this value.
    /// </summary>
    public float WhenIdidit;
    
    public RecordedAction(int playernum)
    {
        Postv20 = true;
        PlayerNum = playernum;
        WhenIdidit = Time.timeSinceLevelLoad;
    }
    public abstract void EnactMe();
}
[System.Serializable]
public class RecordedActionTurn : RecordedAction
{
    public Direction dir;
    public RecordedActionTurn(int playernum, Direction dir) : base(playernum)
    {
        this.dir = dir;
    }
    public override void EnactMe()
    {
        Refs.Ref.Players[this.PlayerNum]._Move.RemoteTurn(dir);
    }
}
[System.Serializable]
public class RecordedActionMove : RecordedAction
{
    public Coord Position;
    public RecordedActionMove(int playernum, Coord pos) : base(playernum)
    {
        this.Position = pos;
    }
    public override void EnactMe()
    {
        Refs.Ref.Players[this.PlayerNum]._Move.RemoteMove(Position);
    }

}
[System.Serializable]
public class RecordedActionBuy : RecordedAction
{
    public Things ThingBought;
    /// <summary>
    /// Coord.Null means no shop position was recorded, and EnactMe then looks one up for the
    /// buyer's team.
    /// </summary>
    public Coord Shoppos = Coord.Null;
    public RecordedActionBuy(int playernum, Things ting, Coord shoppos) : base(playernum)
    {
        Shoppos = shoppos;
        ThingBought = ting;
    }

    public override void EnactMe()
    {
        // Resolves a missing or old zero shop position through ReplayTools and writes the result
        // back into Shoppos before the buy is enacted.
        Shoppos = ReplayTools.SortOutMyShoppos(this);

        if (!PlayBack.noSFX)
            Refs.Ref.Players[PlayerNum].Sell.Play();
        Refs.Ref.Players[this.PlayerNum]._Build.BuyIn(ThingBought, Shoppos);      
    }
}
[System.Serializable]
public class RecordedActionSell : RecordedAction
{
    public Coord Shoppos = Coord.Null;
    public RecordedActionSell(int playernum,Coord shoppos) : base(playernum)
    {
        Shoppos = shoppos;
    }

    public override void EnactMe()
    {
        // Sells pass Things.Nothing to ReplayTools, which means the team's wall shop is used
        // whenever the position has to be looked up.
        Shoppos = ReplayTools.SortOutMyShoppos(this);

        if (!PlayBack.noSFX)
            Refs.Ref.Players[PlayerNum].Buy.Play();
        Refs.Ref.Players[this.PlayerNum]._Build.SellIn(Shoppos);      
    }
}
[System.Serializable]
public class RecordedActionPlace : RecordedAction
{
    public Coord pos;
    public Direction facing;
    public float hp;
    public Things ting;
    public RecordedActionPlace(int playernum, Things ting, Coord pos, Direction facing, float hp) : base(playernum)
    {
        this.pos = pos;
        this.facing = facing;
        this.hp = hp;
        this.ting = ting;
    }
    public override void EnactMe()
    {
		// The new block's ID pairs the player with PlayBack.ActionNum, which is the same fallback
		// number that Pickup uses when it finds no block.
		Refs.Ref.Players[this.PlayerNum]._Build.PlaceIn(pos,ting,hp,facing,new UniqueBlockID(PlayerNum, PlayBack.ActionNum));
    }
}
[System.Serializable]
public class RecordedActionPickup : RecordedAction
{
    public Coord pos;
    public Things ting;
    public float health;
    public RecordedActionPickup(int playernum, Coord pos, Things ting, float health) : base(playernum)
    {
        this.pos = pos;
        this.ting = ting;
        this.health = health;
    }
    public override void EnactMe()
    {
        int realnum = PlayBack.ActionNum;//by default, the actionnum, but this is not the real blockID bought num
        // Only a block belonging to this player's team at pos can supply its own BoughtNum.
        Block block = Refs.Ref._SolidsGrid.GetMyTeamsBlockHere(pos,PlayerNum);
        if (block != null)
        {
            realnum = block.ID.BoughtNum;   //however most pickups are of blocks that exist, so i can check.
        }
        Refs.Ref.Players[this.PlayerNum]._Build.PickUpIn(pos, ting, health,new UniqueBlockID(PlayerNum,realnum));
    }
}
[System.Serializable]
public class RecordedActionLazerOn : RecordedAction
{
    public Coord Position;
    public RecordedActionLazerOn(int playernum, Coord pos) : base(playernum)
    {
        this.Position = pos;
    }
    public override void EnactMe()
    {
        // Laser and block-death actions are routed to the solids grid by position, not to a player
        // object.
        Refs.Ref._SolidsGrid.RemoteLazerOnHere(Position,PlayerNum);
    }
}
[System.Serializable]
public class RecordedActionLazerOff : RecordedAction
{
    public Coord Position;
    public RecordedActionLazerOff(int playernum, Coord pos) : base(playernum)
    {
        this.Position = pos;
    }
    public override void EnactMe()
    {
        Refs.Ref._SolidsGrid.RemoteLazerOffHere(Position, PlayerNum);
    }
}
[System.Serializable]
public class RecordedActionBlockDie : RecordedAction
{
    public Coord Position;
    public RecordedActionBlockDie(int playernum, Coord pos) : base(playernum)
    {
        this.Position = pos;
    }
    public override void EnactMe()
    {
        Refs.Ref._SolidsGrid.RemoteSplodeHere(Position, PlayerNum);
    }
}
[System.Serializable]
public class RecordedActionPlayerDie : RecordedAction
{
    public RecordedActionPlayerDie(int playernum)  : base(playernum)
    { }
    public override void EnactMe()
    {
        Refs.Ref.Players[this.PlayerNum].Died();
    }
}
