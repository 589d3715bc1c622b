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
        // Own death is checked first, so if every player dies together this counts as a loss.
        if (this.Controller._Player.IAmDead)
        {
            base.ImDone(false);
            return;
        }
        bool allEnemiesDead = true;
        foreach (Player player in this.Controller.Enemies)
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
        // Defense is checked only while a non-defense subtask is current, so a defensive wall in
        // progress is never wiped and requeued by the next check.
        if (this.CurrentTask != null && !this.CurrentTask.InDefense)
        {
            this.Defend();
        }
        base.Update();
    }

    public override void ImDone(bool succeeded)
    {
        // Any finish, win or loss, replaces the controller's root task with a fresh game task, so
        // the game restarts and the succeeded flag is ignored.
        this.Controller.CurrentTask = new AITaskPlayGame(this.Controller, null);
    }

    protected override void Activate()
    {
        this.DecideOnStrategy();
    }

    private void DecideOnStrategy()
    {
        // This records that eco was already tried, so a failed low-income attempt is not repeated
        // after attacking fails.
        bool ecod = false;
        if (this.Controller.NetBankEnergyFlow < this.Controller.Personality.AlwaysECOWhenIncomebelowThis)
        {
            bool ecoed = this.TryEco();
            if (ecoed)
            {
                return;
            }
            ecod = true;
        }
        bool attacked = this.TryAttack();
        if (attacked)
        {
            return;
        }
        if (!ecod)
        {
            bool ecoed2 = this.TryEco();
            if (ecoed2)
            {
                return;
            }
        }
        // No strategy found anything to do, so wait.
        base.AddTask(new AITaskIdle(this.Controller, this));
    }

    private bool TryAttack()
    {
        bool attacked = this.WinDuel();
        if (attacked)
        {
            return true;
        }
        bool cheezzed = this.Cheez();
        if (cheezzed)
        {
            return true;
        }
        bool superlazed = this.SuperLazer();
        if (superlazed)
        {
            return true;
        }
        bool lazed = this.NormalLazer();
        return lazed;
    }

    private bool DecideToWinDuel()
    {
        if (!this.Controller.Personality.WinDuels)
        {
            return false;
        }
        // These are the super lazer thresholds, the same test as DecideToBuildSuperLaser but gated
        // by WinDuels instead.
        if (this.Controller.NetBankEnergyFlow > this.Controller.Personality.SuperLazerWhenIncomeAboveThis)
        {
            return true;
        }
        // This projects the bank four seconds ahead.
        if (this.Controller.MoneyInBankXSecondsInFuture(4) > this.Controller.Personality.SuperLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool WinDuel()
    {
        bool wins = false;
        if (this.DecideToWinDuel())
        {
            List<Lazer> duellers = GetAllMyDuellingLazers();
            foreach (Lazer bigLazer in duellers)
            {
                if (bigLazer.EGridImIn.Connected)
                {
                    base.AddTask(new AITaskBuildThisBlockHere(this.Controller, this, bigLazer.block.Position + this.Controller.CoordTowardsThem, Things.Lazer, false));
                    return true;
                }
            }
            // Reached only when no dueller sits on a connected grid. Its grid is reconnected
            // before the lazer is built, and the return means only the first dueller is handled.
            foreach (Lazer ressurectedLazer in duellers)
            {
                base.AddTask(new AITaskConnect(this.Controller, this, ressurectedLazer.EGridImIn));
                base.AddTask(new AITaskBuildThisBlockHere(this.Controller, this, ressurectedLazer.block.Position + this.Controller.CoordTowardsThem, Things.Lazer, false));
                return true;
            }
        }
        return wins;
    }

    private List<Lazer> GetAllMyDuellingLazers()
    {
        List<Lazer> myDuellers = new List<Lazer>();
        foreach (Block lazerBlock in LazerGrid.Instance.TeamsLazers[this.Controller.TeamNum])
        {
            if (!(lazerBlock == null) && !(lazerBlock.Energon == null))
            {
                Lazer lazer = (Lazer)lazerBlock.Energon;
                // A new lazer is built one cell toward the enemy, so that cell must be empty. Only
                // single (Muzzle, OneNormal) lazers already shooting an active lazer qualify.
                if (lazer.ShootingOtherActivelazer && lazer._BigLaserRole == BigLaserRole.Muzzle && lazer._DamageType == DamageType.OneNormal && !Refs.Ref._SolidsGrid.IsAnyBlockHere(lazerBlock.Position + this.Controller.CoordTowardsThem))
                {
                    myDuellers.Add(lazer);
                }
            }
        }
        return myDuellers;
    }

    private bool DecideToCheez()
    {
        if (!this.Controller.Personality.BuildCheez)
        {
            return false;
        }
        // Cheese uses the normal lazer thresholds, gated by BuildCheez.
        bool buildok = this.DecideToBuildNormalLazer();
        if (buildok)
        {
            return true;
        }
        return false;
    }

    private bool Cheez()
    {
        bool superLazzed = false;
        if (this.DecideToCheez())
        {
            CoordRect cheezPoint;
            if (this.Controller.Personality.BuildSuperCheez)
            {
                cheezPoint = new AIToolLazerSiteChooser().FindBestSuperCheezSite(this.Controller);
            }
            else
            {
                cheezPoint = new AIToolLazerSiteChooser().FindBestCheezSite(this.Controller);
            }
            if (cheezPoint != CoordRect.Zero)
            {
                base.AddTask(new AITaskBuildThisBlockHere(this.Controller, this, cheezPoint.Position, Things.Pgen, false));
                // The rect carries two sites: Position is where the pgen goes and Size is where
                // the lazer goes. The pgen is queued first.
                base.AddTask(new AITaskBuildThisBlockHere(this.Controller, this, cheezPoint.Size, Things.Lazer, false));
                return true;
            }
        }
        return superLazzed;
    }

    private bool DecideToBuildSuperLaser()
    {
        if (!this.Controller.Personality.BuildSuperLazers)
        {
            return false;
        }
        if (this.Controller.NetBankEnergyFlow > this.Controller.Personality.SuperLazerWhenIncomeAboveThis)
        {
            return true;
        }
        if (this.Controller.MoneyInBankXSecondsInFuture(4) > this.Controller.Personality.SuperLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool SuperLazer()
    {
        bool superLazzed = false;
        if (this.DecideToBuildSuperLaser())
        {
            Coord superLazerSite = new AIToolLazerSiteChooser().FindBestSuperLazerSite(this.Controller);
            if (superLazerSite != Coord.Zero)
            {
                this.BuildLazer(superLazerSite);
                return true;
            }
        }
        return superLazzed;
    }

    private bool DecideToBuildNormalLazer()
    {
        if (this.Controller.NetBankEnergyFlow > this.Controller.Personality.NormalLazerWhenIncomeAboveThis)
        {
            return true;
        }
        if (this.Controller.MoneyInBankXSecondsInFuture(4) > this.Controller.Personality.NormalLazerWhenBankWillBeAboveThis)
        {
            return true;
        }
        return false;
    }

    private bool NormalLazer()
    {
        bool lazzed = false;
        if (this.DecideToBuildNormalLazer())
        {
            Coord lazerSite = new AIToolLazerSiteChooser().FindBestLazerSite(this.Controller);
            if (lazerSite != Coord.Zero)
            {
                this.BuildLazer(lazerSite);
                lazzed = true;
            }
        }
        return lazzed;
    }

    private void BuildLazer(Coord lazerSite)
    {
        base.AddTask(new AITaskBuildThisBlockHere(this.Controller, this, lazerSite, Things.Lazer, false));
        // Build is queued before connect, so the connect acts on a placed lazer.
        base.AddTask(new AITaskConnect(this.Controller, this, lazerSite));
    }

    private void Defend()
    {
        // Skip defense when there is neither money nor income to pay for a wall.
        if (this.Controller.MoneyInBank < 1 && this.Controller.NetBankEnergyFlow < 1)
        {
            return;
        }
        // The priority is destroyed defence blocks, then the base, then pgens. The first one that
        // queues work stops the rest.
        bool ress = this.ReplaceDefenceBlock();
        if (ress)
        {
            return;
        }
        bool defed = this.DefendBase();
        if (defed)
        {
            return;
        }
        this.DefendPgen();
    }

    private bool ReplaceDefenceBlock()
    {
        if (this.Controller.DbloksplodePoses.Count < 1)
        {
            return false;
        }
        // The oldest recorded position is consumed even if a block stands there again; the method
        // then returns false, so base and pgen defense still run this tick.
        Coord blockDestroyed = this.Controller.DbloksplodePoses[0];
        this.Controller.DbloksplodePoses.RemoveAt(0);
        UnityEngine.Debug.Log(blockDestroyed.ToString());
        if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockDestroyed))
        {
            this.BuildSingleWallInDefense(blockDestroyed, true, true);
            return true;
        }
        return false;
    }

    private bool DefendBase()
    {
        // Above the personality's HP ratio threshold the base is not defended at all.
        if (this.Controller._PlayerInfra.GetHPRatio() > this.Controller.Personality.AlwaysDefendWhenBaseBelowThis)
        {
            return false;
        }
        bool tasked = false;
        Lazer lazer = AIToolIsBaseUnderAttack.GetEnemyLazerFiringOnMyBase(this.Controller);
        if (lazer == null)
        {
            return false;
        }
        Coord blockPos = AIToolIsBaseUnderAttack.DetermineDefenseBlockPos(lazer, this.Controller, 1);
        if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos))
        {
            this.BuildSingleWallInDefense(blockPos, this.Controller.Personality.SuperDefendBase, true);
            tasked = true;
        }
        if (this.Controller.Personality.SuperDefendBase)
        {
            Coord blockPos2 = AIToolIsBaseUnderAttack.DetermineDefenseBlockPos(lazer, this.Controller, 2);
            if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos2))
            {
                // The second wall passes wipe false so it queues after the first wall instead of
                // clearing it.
                this.BuildSingleWallInDefense(blockPos2, true, false);
                tasked = true;
            }
        }
        return tasked;
    }

    private bool DefendPgen()
    {
        if (!this.Controller.Personality.DefendPgens)
        {
            return false;
        }
        List<Block> list = this.Controller._PlayerInfra.AllMyPgens;
        foreach (Block pgen in list)
        {
            if (pgen.BeingDamaged)
            {
                Coord blockPos = pgen.Position + this.Controller.CoordTowardsThem;
                if (!Refs.Ref._SolidsGrid.IsAnyBlockHere(blockPos))
                {
                    // Only the first damaged pgen with a free cell toward the enemy gets a wall.
                    this.BuildSingleWallInDefense(blockPos, true, true);
                    return true;
                }
            }
        }
        return false;
    }

    private void BuildSingleWallInDefense(Coord defendBlockPos, bool defenseblock, bool wipe = true)
    {
        if (wipe)
        {
            // Wiping makes the wall the next task, ahead of any queued strategy.
            this.WipeCurrentTasks();
        }
        AITaskBuildThisBlockHere blocker = new AITaskBuildThisBlockHere(this.Controller, this, defendBlockPos, Things.Wall, defenseblock);
        // This flag stops Update from starting another defense while this wall is current.
        blocker.InDefense = true;
        base.AddTask(blocker);
    }

    private void WipeCurrentTasks()
    {
        this.SequenceOfTasks.Clear();
        // This also drops the in-flight task, not only the queued ones.
        this.CurrentTask = null;
    }

    private bool TryEco()
    {
        bool laserDismantled = this.DismantleSuperLazer();
        if (laserDismantled)
        {
            return true;
        }
        bool connected = this.ConnectProfitableGroup();
        if (connected)
        {
            return true;
        }
        bool builtPgen = this.BuildAndConnectNewPgen();
        return builtPgen;
    }

    private bool DismantleSuperLazer()
    {
        if (!this.Controller.Personality.DismantleSuperLazers)
        {
            return false;
        }
        LazerGrid lazerGrid = LazerGrid.Instance;
        int teamNum = this.Controller.TeamNum;
        List<Block> teamsLazers = lazerGrid.TeamsLazers[teamNum];
        using (List<Block>.Enumerator enumerator = teamsLazers.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                Block lazer = enumerator.Current;
                if (!(lazer == null) && !(lazer.Energon == null))
                {
                    Lazer laz = (Lazer)lazer.Energon;
                    // The first Muzzle TwoSuper lazer that is firing, but not at an active
                    // lazer, is picked up. TryEco counts this as an eco move.
                    if (laz._DamageType == DamageType.TwoSuper && laz._BigLaserRole == BigLaserRole.Muzzle && laz.lazing && !laz.ShootingOtherActivelazer)
                    {
                        base.AddTask(new AITaskMoveAndPickup(this.Controller, this, lazer.Position));
                        return true;
                    }
                }
            }
        }
        return false;
    }

    private bool ConnectProfitableGroup()
    {
        var playerInfra = ArenaRefs.Instance.TinfraMan;
        int playerNum = this.Controller.PlayerNum;
        var myGrids = playerInfra.GetMyEnergyGrid(playerNum).TheGrids;
        foreach (EnergyGrid grid in myGrids)
        {
            // A grid with positive net production but no bank block is connected before any new
            // pgen is built.
            if (grid.GetNetEProduction() > 0 && grid.BankBlocks.Count < 1)
            {
                base.AddTask(new AITaskConnect(this.Controller, this, grid));
                return true;
            }
        }
        return false;
    }

    private bool BuildAndConnectNewPgen()
    {
        Coord pgenSite = AIToolPgenSiteChooser.IdentifyBestPgenSite(this.Controller);
        if (pgenSite != Coord.Zero)
        {
            base.AddTask(new AITaskBuildAndConnectPgen(this.Controller, this, pgenSite));
            return true;
        }
        return false;
    }
}
