/*
 * Top-level AI task that runs a match. Each Update first checks for the AI's own death or every
 * enemy being dead, then adds a defensive wall build when the running child task is not already
 * defensive, and then defers to the base update. On activation it picks one strategy (economy,
 * attack or idle) and queues child tasks for it through AddTask. Any finish replaces the
 * controller's current task with a fresh AITaskPlayGame, so the strategy is chosen again each
 * cycle. Defensive moves may wipe the queued sequence so the wall is built next.
 */
using System.Collections.Generic;
using UnityEngine;

public class AITaskPlayGame : AITask
{
    public AITaskPlayGame(AIController controller, AITask parent)
        : base(controller, parent)
    {
    }

    public override void Update()
    {
        // Own death ends the task, and ImDone below starts a fresh game task either way.
        if (Controller._Player.IAmDead)
        {
            base.ImDone(false);
            return;
        }
        // With an empty Enemies collection this stays true, so the task ends as won.
        bool allEnemiesDead = true;
        foreach (Player player in Controller.Enemies)
        {
            if (!player.IAmDead)
            {
                allEnemiesDead = false;
                break;
            }
        }
        if (allEnemiesDead)
        {
            base.ImDone(true);
            return;
        }
        // Defense is only considered while a child task runs and it is not itself a defense build,
        // so a queued wall is not interrupted by another.
        if (CurrentTask != null && !CurrentTask.InDefense)
        {
            Defend();
        }
        base.Update();
    }

    public override void ImDone(bool succeeded)
    {
        // The succeeded flag is ignored: any finish hands the controller a new parentless
        // AITaskPlayGame, whose activation runs DecideOnStrategy again.
        Controller.CurrentTask = new AITaskPlayGame(Controller, null);
    }

    protected override void Activate()
    {
        DecideOnStrategy();
    }

    private void DecideOnStrategy()
    {
        // Remembers whether eco was already tried so it is not retried. For example, with income
        // below the always-eco threshold and TryEco failing, attack is tried and then idle; with
        // income above it, attack comes first, then eco, then idle.
        bool ecod = false;
        if (Controller.NetBankEnergyFlow < Controller.Personality.AlwaysECOWhenIncomebelowThis)
        {
            if (TryEco())
            {
                return;
            }
            ecod = true;
        }
        if (TryAttack())
        {
            return;
        }
        if (!ecod)
        {
            if (TryEco())
            {
                return;
            }
        }
        AddTask(new AITaskIdle(Controller, this));
    }

    private bool TryAttack()
    {
        // Attack options are tried in priority order, and the first one that queues tasks wins.
        if (WinDuel())
        {
            return true;
        }
        if (Cheez())
        {
            return true;
        }
        if (SuperLazer())
        {
            return true;
        }
        return NormalLazer();
    }

    private bool DecideToWinDuel()
    {
        if (!Controller.Personality.WinDuels)
        {
            return false;
        }
        // Reuses the super lazer income and four-second bank thresholds, gated by WinDuels.
        if (Controller.NetBankEnergyFlow > Controller.Personality.SuperLazerWhenIncomeAboveThis)
        {
            return true;
        }
        if (Controller.MoneyInBankXSecondsInFuture(4) > Controller.Personality.SuperLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool WinDuel()
    {
        if (DecideToWinDuel())
        {
            List<Lazer> duellers = GetAllMyDuellingLazers();
            foreach (Lazer bigLazer in duellers)
            {
                // A dueller in a connected grid is extended by one lazer toward the enemy.
                if (bigLazer.EGridImIn.Connected)
                {
                    AddTask(new AITaskBuildThisBlockHere(Controller, this, bigLazer.block.Position + Controller.CoordTowardsThem, Things.Lazer, false));
                    return true;
                }
            }
            // Reached only when no dueller is connected. The first one gets its grid connected and
            // then the extra lazer, queued in that order.
            foreach (Lazer ressurectedLazer in duellers)
            {
                AddTask(new AITaskConnect(Controller, this, ressurectedLazer.EGridImIn));
                AddTask(new AITaskBuildThisBlockHere(Controller, this, ressurectedLazer.block.Position + Controller.CoordTowardsThem, Things.Lazer, false));
                return true;
            }
        }
        return false;
    }

    private List<Lazer> GetAllMyDuellingLazers()
    {
        List<Lazer> myDuellers = new List<Lazer>();
        foreach (Block lazerBlock in LazerGrid.Instance.TeamsLazers[Controller.TeamNum])
        {
            if (lazerBlock != null && lazerBlock.Energon != null)
            {
                Lazer lazer = (Lazer)lazerBlock.Energon;
                // A new lazer is built one cell toward the enemy, so that cell must be empty. Only
                // single (Muzzle, OneNormal) lazers already shooting an active lazer qualify.
                if (lazer.ShootingOtherActivelazer && lazer._BigLaserRole == BigLaserRole.Muzzle && lazer._DamageType == DamageType.OneNormal && !Refs.Ref._SolidsGrid.IsAnyBlockHere(lazerBlock.Position + Controller.CoordTowardsThem))
                {
                    myDuellers.Add(lazer);
                }
            }
        }
        return myDuellers;
    }

    private bool DecideToCheez()
    {
        if (!Controller.Personality.BuildCheez)
        {
            return false;
        }
        // Cheese uses the same affordability test as a normal lazer.
        if (DecideToBuildNormalLazer())
        {
            return true;
        }
        return false;
    }

    private bool Cheez()
    {
        if (DecideToCheez())
        {
            CoordRect cheezPoint;
            if (Controller.Personality.BuildSuperCheez)
            {
                cheezPoint = new AIToolLazerSiteChooser().FindBestSuperCheezSite(Controller);
            }
            else
            {
                cheezPoint = new AIToolLazerSiteChooser().FindBestCheezSite(Controller);
            }
            // CoordRect.Zero means no site was found. Position is used for the pgen and Size as
            // the lazer's cell, with the pgen queued first.
            if (cheezPoint != CoordRect.Zero)
            {
                AddTask(new AITaskBuildThisBlockHere(Controller, this, cheezPoint.Position, Things.Pgen, false));
                AddTask(new AITaskBuildThisBlockHere(Controller, this, cheezPoint.Size, Things.Lazer, false));
                return true;
            }
        }
        return false;
    }

    private bool DecideToBuildSuperLaser()
    {
        if (!Controller.Personality.BuildSuperLazers)
        {
            return false;
        }
        if (Controller.NetBankEnergyFlow > Controller.Personality.SuperLazerWhenIncomeAboveThis)
        {
            return true;
        }
        if (Controller.MoneyInBankXSecondsInFuture(4) > Controller.Personality.SuperLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool SuperLazer()
    {
        if (DecideToBuildSuperLaser())
        {
            Coord superLazerSite = new AIToolLazerSiteChooser().FindBestSuperLazerSite(Controller);
            // Coord.Zero means the site chooser found nothing.
            if (superLazerSite != Coord.Zero)
            {
                BuildLazer(superLazerSite);
                return true;
            }
        }
        return false;
    }

    private bool DecideToBuildNormalLazer()
    {
        // Either current income or the bank projected four seconds ahead can clear the bar.
        if (Controller.NetBankEnergyFlow > Controller.Personality.NormalLazerWhenIncomeAboveThis)
        {
            return true;
        }
        if (Controller.MoneyInBankXSecondsInFuture(4) > Controller.Personality.NormalLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool NormalLazer()
    {
        bool lazzed = false;
        if (DecideToBuildNormalLazer())
        {
            Coord lazerSite = new AIToolLazerSiteChooser().FindBestLazerSite(Controller);
            if (lazerSite != Coord.Zero)
            {
                // A zero site leaves lazzed false, so TryAttack reports no attack.
                BuildLazer(lazerSite);
                lazzed = true;
            }
        }
        return lazzed;
    }

    private void BuildLazer(Coord lazerSite)
    {
        // The lazer is built first and then connected at the same site.
        AddTask(new AITaskBuildThisBlockHere(Controller, this, lazerSite, Things.Lazer, false));
        AddTask(new AITaskConnect(Controller, this, lazerSite));
    }

    private void Defend()
    {
        // Skipped only when both bank and income are below 1. For example, bank 0 and income 0.5
        // skips, while bank 0 and income 2 proceeds.
        if (Controller.MoneyInBank < 1 && Controller.NetBankEnergyFlow < 1)
        {
            return;
        }
        // Defense priority: rebuild a destroyed defense block, then shield the base, then shield a
        // pgen.
        if (ReplaceDefenceBlock())
        {
            return;
        }
        if (DefendBase())
        {
            return;
        }
        DefendPgen();
    }

    private bool ReplaceDefenceBlock()
    {
        if (Controller.DbloksplodePoses.Count < 1)
        {
            return false;
        }
        // Each call consumes the oldest recorded position even if it is occupied, so a false
        // return still advances the list.
        Coord blockDestroyed = Controller.DbloksplodePoses[0];
        Controller.DbloksplodePoses.RemoveAt(0);
        UnityEngine.Debug.Log(blockDestroyed.ToString());
        if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockDestroyed))
        {
            BuildSingleWallInDefense(blockDestroyed, true, true);
            return true;
        }
        return false;
    }

    private bool DefendBase()
    {
        // Proceeds only when the base HP ratio is at or below the threshold. For example, a
        // threshold of 0.5 with a ratio of 0.4 proceeds.
        if (Controller._PlayerInfra.GetHPRatio() > Controller.Personality.AlwaysDefendWhenBaseBelowThis)
        {
            return false;
        }
        bool tasked = false;
        Lazer lazer = AIToolIsBaseUnderAttack.GetEnemyLazerFiringOnMyBase(Controller);
        if (lazer == null)
        {
            return false;
        }
        // The wall one step along the enemy lazer's line wipes the queue. The second wall at step
        // 2 is added without wiping, so both stay queued.
        Coord blockPos = AIToolIsBaseUnderAttack.DetermineDefenseBlockPos(lazer, Controller, 1);
        if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos))
        {
            BuildSingleWallInDefense(blockPos, Controller.Personality.SuperDefendBase, true);
            tasked = true;
        }
        // If the first cell is occupied, the second wall can still be queued, and it then sits
        // behind the existing tasks because nothing was wiped.
        if (Controller.Personality.SuperDefendBase)
        {
            Coord blockPos2 = AIToolIsBaseUnderAttack.DetermineDefenseBlockPos(lazer, Controller, 2);
            if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos2))
            {
                BuildSingleWallInDefense(blockPos2, true, false);
                tasked = true;
            }
        }
        return tasked;
    }

    private bool DefendPgen()
    {
        if (!Controller.Personality.DefendPgens)
        {
            return false;
        }
        List<Block> list = Controller._PlayerInfra.AllMyPgens;
        foreach (Block pgen in list)
        {
            // Only the first damaged pgen with a free cell toward the enemy gets a wall.
            if (pgen.BeingDamaged)
            {
                Coord blockPos = pgen.Position + Controller.CoordTowardsThem;
                if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos))
                {
                    BuildSingleWallInDefense(blockPos, true, true);
                    return true;
                }
            }
        }
        return false;
    }

    private void BuildSingleWallInDefense(Coord defendBlockPos, bool defenseblock, bool wipe = true)
    {
        // Wiping clears queued and running child tasks so the wall runs next.
        if (wipe)
        {
            WipeCurrentTasks();
        }
        AITaskBuildThisBlockHere blocker = new AITaskBuildThisBlockHere(Controller, this, defendBlockPos, Things.Wall, defenseblock);
        // InDefense stops Update from starting another defense while this wall is the current
        // task.
        blocker.InDefense = true;
        AddTask(blocker);
    }

    private void WipeCurrentTasks()
    {
        SequenceOfTasks.Clear();
        CurrentTask = null;
    }

    /// <summary>
    /// Eco options in priority order: reclaim an idle super lazer, connect a producing grid with no
    /// bank, then build a new pgen.
    /// </summary>
    private bool TryEco()
    {
        if (DismantleSuperLazer())
        {
            return true;
        }
        if (ConnectProfitableGroup())
        {
            return true;
        }
        return BuildAndConnectNewPgen();
    }

    private bool DismantleSuperLazer()
    {
        if (!Controller.Personality.DismantleSuperLazers)
        {
            return false;
        }
        foreach (Block lazer in LazerGrid.Instance.TeamsLazers[Controller.TeamNum])
        {
            if (lazer != null && lazer.Energon != null)
            {
                Lazer laz = (Lazer)lazer.Energon;
                // The first Muzzle TwoSuper lazer that is firing, but not at an active
                // lazer, is picked up. TryEco counts this as an eco move.
                if (laz._DamageType == DamageType.TwoSuper && laz._BigLaserRole == BigLaserRole.Muzzle && laz.lazing && !laz.ShootingOtherActivelazer)
                {
                    AddTask(new AITaskMoveAndPickup(Controller, this, lazer.Position));
                    return true;
                }
            }
        }
        return false;
    }

    private bool ConnectProfitableGroup()
    {
        foreach (EnergyGrid grid in ArenaRefs.Instance.TinfraMan.GetMyEnergyGrid(Controller.PlayerNum).TheGrids)
        {
            // A grid that produces net energy but has no bank blocks gets connected, one grid per
            // call.
            if (grid.GetNetEProduction() > 0 && grid.BankBlocks.Count < 1)
            {
                AddTask(new AITaskConnect(Controller, this, grid));
                return true;
            }
        }
        return false;
    }

    private bool BuildAndConnectNewPgen()
    {
        Coord pgenSite = AIToolPgenSiteChooser.IdentifyBestPgenSite(Controller);
        // Coord.Zero means no pgen site was found, so TryEco fails and the strategy falls through.
        if (pgenSite != Coord.Zero)
        {
            AddTask(new AITaskBuildAndConnectPgen(Controller, this, pgenSite));
            return true;
        }
        return false;
    }
}
