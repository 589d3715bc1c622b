/*
 * Drives one bot player from a MonoBehaviour. Init must run before Start, because Start reads
 * _Player to collect every other player as an enemy, choose the facing directions and start the
 * top-level task. After that, Update forwards each frame to CurrentTask, and the root of that task
 * tree calls AllTasksDone when it finishes. The rest of the class answers questions for the tasks:
 * economy figures from the team base and energy grid, shop squares mirrored by side, and whether a
 * square can be walked through. The scripted methods replace the current task tree with a fixed
 * sequence of steps.
 */
using System.Collections.Generic;
using UnityEngine;
using GameSparks.Api;
using GameSparks.Core;

[RequireComponent(typeof(OtherPlayerTraversalCostCalc))]
public class AIController : MonoBehaviour
{
    public Player _Player;
    public OtherPlayerTraversalCostCalc _OtherPlayerTraversalCostCalc;
    public PathFinder _PathFinder; 
    public List<Player> Enemies = new List<Player>();

    /// <summary>
    /// Only appended to, by DefenseBlockSploded, so it collects every reported position for the
    /// life of the controller.
    /// </summary>
    public List<Coord> DbloksplodePoses = new List<Coord>();

    [System.NonSerialized]
    public AITask CurrentTask;

    [System.NonSerialized]
    public Direction TowardsMe = Direction.Right;

    [System.NonSerialized]
    public Direction TowardsThem = Direction.Left;
    
    public Infrastructure _PlayerInfra
    {
        get
        {
           return ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(_Player.Pinfo.TeamNum);
        }
    }

    public AIPersonality Personality
    {
        get
        {
           return _Player.Pinfo._AIPersonality;
        }
    }

    public float MovementTime
    {
        get
        {
            // A smaller Speed means a longer wait between steps: with Speed .27 each step waits
            // about 3.7 times Constants.AIMoveTime, and with Speed .8 it waits 1.25 times.
            return (Constants.AIMoveTime/ Personality.Speed);
        }
    }

    public int PlayerNum
    {
        get
        {
           return _Player.Pinfo.PlayerNum;
        }
    }

    public int TeamNum
    {
        get
        {
           return _Player.Pinfo.TeamNum;
        }
    }

    /// <summary>
    /// The seconds are halved with integer division, so odd values round down and 1 second adds
    /// nothing. Example: bank 4, flow 3 and 30 seconds give 4 + 3*15 = 49.
    /// </summary>
    public int MoneyInBankXSecondsInFuture(int secondsinfuture)
    {
        int halfsecs = secondsinfuture/2;
        return MoneyInBank + NetBankEnergyFlow*halfsecs;
    }

    public int MoneyInBank
    {
        get
        {
           return _PlayerInfra.EnergyReserve; 
        }
    }

    public int NetEnergyFlow
    {
        get
        {
           // This property and NetBankEnergyFlow read the same grid and differ only in the flag
           // passed to GetNetEFlow.
           return ArenaRefs.Instance.TinfraMan.GetMyEnergyGrid(PlayerNum).GetNetEFlow(false);
        }
    }

    public int NetBankEnergyFlow
    {
        get
        {
           return ArenaRefs.Instance.TinfraMan.GetMyEnergyGrid(PlayerNum).GetNetEFlow(true);
        }
    }

    public Coord CoordTowardsThem
    {
        get
        {
           return DirectionTools.DirToCoord(TowardsThem);
        }
    }

    public Coord CoordTowardsMe
    {
        get
        {
           return DirectionTools.DirToCoord(TowardsMe);
        }
    }

    /// <summary>
    /// The three shop squares share x 15 on the right side and x 1 on the left, on rows 6 (Pgen), 5
    /// (wall) and 4 (lazer).
    /// </summary>
    public Coord ShopPosPgen
    {
        get
        {
            if(_Player.Pinfo.LeftOrRight == LeftRight.Right)
            return new Coord(15, 6);
            else return new Coord(1, 6);
        }
    }

    public Coord ShopPosWall
    {
        get
        {
            if(_Player.Pinfo.LeftOrRight == LeftRight.Right)
            return new Coord(15, 5);
            else return new Coord(1, 5);
        }
    }

    public Coord ShopPoslazer
    {
        get
        {
            if(_Player.Pinfo.LeftOrRight == LeftRight.Right)
            return new Coord(15, 4);
            else return new Coord(1, 4);
        }
    }

    /// <summary>
    /// The PathFinder is built with this controller, so it must exist before any AITaskMove runs;
    /// Start and every task rely on _Player being set here.
    /// </summary>
    public void Init(Player playa)
    {
        _Player = playa;
        _PathFinder = new PathFinder(this);
    }

    void Start()
    {
        // An enemy is any entry whose key differs from this player's number; team numbers are not
        // checked.
        foreach(KeyValuePair<int, Player> p in Refs.Ref.Players)
        {
            if(p.Key != _Player.Pinfo.PlayerNum)
            {
                Enemies.Add(p.Value);
            }
        }

         // In a ConTute match no task starts here, so Update does nothing until a scripted call
         // such as BuyThis or PlayOn sets CurrentTask.
         if(Refs.Ref.GM._Match.MatchType != SpecialMatchType.ConTute)
        {
            CurrentTask = new AITaskPlayGame(this, null);
        }
        // The field defaults are for a right-side player; only a left-side player flips them.
        if(_Player.Pinfo.LeftOrRight == LeftRight.Left)
        {
            TowardsMe = Direction.Left;
            TowardsThem = Direction.Right;
        }
    }

    public void AllTasksDone()
    {
        Debug.Log("AI !!ALLDONE!!");
        CurrentTask = null;
    }

    void Update()
    {

        // While the player is immobile, the whole task tree is skipped, so timers inside tasks
        // such as AITaskMove do not count down.
        if(_Player._Move.Immobile)
        {
            return;
        }

        if(CurrentTask != null)
        {
            CurrentTask.Update();
        }

      

    }

    public void DefenseBlockSploded(Coord pos)
    {
        DbloksplodePoses.Add(pos);
    }

    public Direction GetDirectionToHere(Coord dest)
    {
        return DirectionTools.CoordToDir(dest - _Player._Block.Position);
    }

    /// <summary>
    /// Returns true for an empty square, or for one holding an enemy player whose traversal cost is
    /// non-null. An enemy with a null cost, or any other solid, makes the square blocked.
    /// </summary>
    public bool IsThisSquareFreeOfSolids(Coord thissquare)
    {
        if (!Refs.Ref._SolidsGrid.IsSomethingHere(thissquare))
        {
            return true;
        }
        //We might the solid to be an enemey player
        else if(Refs.Ref._SolidsGrid.IsEnemyPlayerHere(thissquare,PlayerNum))
        {
            //An idle enemy blocks the square
            if(_OtherPlayerTraversalCostCalc.GetOtherPlayerTraversalCost(thissquare) == null)
            {
                return false;
            }
            //else it is free of solids
            else return true;
        }
        else return false;
    }

    public bool DoesThisSquareContainEnemyBlockOrIdleEnemy(Coord thissquare)
    {
        if(Refs.Ref._SolidsGrid.IsEnemyBlockHere(thissquare,PlayerNum))
        {
            return true;
        }
        // Enemy blocks are checked first; an enemy player only counts here when the cost
        // calculator returns null for its square.
        if(IsIdleEnemyPlayerHere(thissquare))
        {
            return true;
        }
        return false;
    }

    public bool IsIdleEnemyPlayerHere(Coord thissquare)
    {
        if(Refs.Ref._SolidsGrid.IsEnemyPlayerHere(thissquare,PlayerNum))
        {
            if(_OtherPlayerTraversalCostCalc.GetOtherPlayerTraversalCost(thissquare) == null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Overwrites CurrentTask directly, so any running tree is dropped without its ImDone being
    /// called.
    /// </summary>
    public void GoHere(Coord here)
    {
        CurrentTask = new AITaskMove(this, null, here, false);
    }

    public void BuyThis(Things whattobuy)
    {
        Personality.Speed = .27f; //being lazy
        // Clearing haventMovedTime stops the new AITaskMove steps from failing at once on the idle
        // timeout.
        _Player._Move.haventMovedTime = 0f;
        // A plain AITask root just runs its queued children in order and calls AllTasksDone when
        // the last one succeeds. The return square (14, 5) is fixed for both sides.
        CurrentTask = new AITask(this, null);
        CurrentTask.AddTask(new AITaskMoveAndBuy(this, CurrentTask, whattobuy));
        CurrentTask.AddTask(new AITaskMove(this, CurrentTask, new Coord(14, 5), false));
    }

    public void PlaceHere(Coord here)
    {
        Personality.Speed = .27f; //being lazy
        _Player._Move.haventMovedTime = 0f;
        CurrentTask = new AITask(this, null);
        CurrentTask.AddTask(new AITaskMoveAndPlace(this, CurrentTask, here));
        CurrentTask.AddTask(new AITaskMove(this, CurrentTask, new Coord(14, 5), false));
    }

    /// <summary>
    /// Unlike BuyThis and PlaceHere, this sequence has no final move and does not reset
    /// haventMovedTime.
    /// </summary>
    public void BuildSecondReactor(Coord wallpos, Coord reactpos)
    {
        Personality.Speed = .27f; //being lazy
        _Player._Move.haventMovedTime = 0f;
        CurrentTask = new AITask(this, null);
        CurrentTask.AddTask(new AITaskMoveAndBuy(this, CurrentTask,Things.Wall));
        CurrentTask.AddTask(new AITaskMoveAndPlace(this, CurrentTask, wallpos));
        CurrentTask.AddTask(new AITaskMoveAndBuy(this, CurrentTask,Things.Pgen));
        CurrentTask.AddTask(new AITaskMoveAndPlace(this, CurrentTask, reactpos));

    }

    public void PlayOn()
    {
        Personality.Speed = .27f; //being lazy
        CurrentTask = new AITaskPlayGame(this, null);
    }

    
}
