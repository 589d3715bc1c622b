/*
 * A team base that holds its energy reserve, hit points and owned blocks, set up in two stages.
 * Init copies the map data, may make the base neutral, sets the starting energy and registers with
 * the base manager. Initialise then applies the palette, facing, bank, shops and connection
 * blocks, once only. Damage lowers HP until Die tears down the shops, bank and blocks and reports
 * to the base manager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Infrastructure : MonoBehaviour
{
    [NonSerialized]
    public int EnergyReserve = Constants.DefaultStartingEnergyAmount;
    [NonSerialized]
    public int MaxEnergy = Constants.MaxEnergyBankAmount;
    [NonSerialized]
    public float HP = Constants.HP_Base;
    public Corners _Corners;
    public MapBase Data;
    public Block[] EnergyConnectionBlocks;
    public Block[] InvincoWalls;
    public Block[] Shops;
    public Bank _Bank;
    public IncomeGuage _IncomeGauge;
    public BlockArt BaseArt;
    public BankNoMoneyFade NoMoney;
    public UnityEngine.UI.Text NameText;
    bool initialised;
    public List<Block> AllMyPgens = new List<Block>();
    [NonSerialized]
    public bool Dead;
    public ColourPalette Palette;
    public bool ShowE;
    /// <summary>
    /// Remaining room below MaxEnergy.
    /// </summary>
    public int GetCapacityLeft()
    {
        return MaxEnergy - EnergyReserve;
    }
    /// <summary>
    /// The neutral-team change applies to the copy held in Data, while starting energy is read from
    /// the argument. Without an arena, registration with the base manager is skipped.
    /// </summary>
    public void Init(MapBase data)
    {
        Data = data.Copy();

        if (ArenaRefs.Instance != null)
        {
            if (ArenaRefs.Instance.TinfraMan.ShouldIBeMadeNeutral(Data.T))
            {
                Data.T = Constants.NeutralPlayerNum;
            }
        }

        EnergyReserve = data.GetStartingEnergy();
        if (ArenaRefs.Instance == null)
        {
            return;
        }
        //make sure to add first
        ArenaRefs.Instance._BaseManager.AddBase(this);
    }

    void Update()
    {
        if (ShowE)
        {
            VisDebug.SetTxt(EnergyReserve.ToString());
        }
    }
    /// <summary>
    /// Calls after the first return at once. Shops are initialised before the transform is placed
    /// and set up as blocks after it. In map maker mode, connection blocks are not set up and the
    /// income gauge is disabled.
    /// </summary>
    public void Initialise(ColourPalette pal, bool mapmaker = false)
    {
        if (initialised)
        {
            return;
        }
        
        initialised = true;
        Palette = pal;
        if (BaseArt != null)
        {
            BaseArt.SetColour(Palette);

        }


        if (BaseArt != null)
        {
            BaseArt.SetFacing(Data.Face);
        }


        if (_Bank != null)
        {
            _Bank.Init(EnergyReserve, Palette);
        }
        SetupShops(Shops);
        SetTransForm();
        SetupBlocks(Shops);
        if(mapmaker == false)
        {
            SetupBlocks(EnergyConnectionBlocks);
        }

        if(mapmaker == true)
        {
            _IncomeGauge.enabled = false;
        }
        _Corners.AddCornersToCamManager();
    }

    /// <summary>
    /// Moves the base to its wall coordinate, mirrors it on x for Left and Down, and rotates it 90
    /// degrees for Up and Down. Vertical facings also shift every direct child by a small offset,
    /// with x negated for Down.
    /// </summary>
    void SetTransForm()
    {
        this.transform.position = Data.Wall.ToVec3();
        if (Data.Face == Direction.Left || Data.Face == Direction.Down)
            this.transform.localScale = new Vector3(-1, 1, 1);
        if (Data.Face == Direction.Up || Data.Face == Direction.Down)
            transform.rotation = Quaternion.Euler(0, 0, 90);
        Vector3 offset = new Vector3(0.138f, -0.099f);
        if (Data.Face == Direction.Down)
            offset = new Vector3(-0.138f, -0.099f);
        if (Data.Face == Direction.Up || Data.Face == Direction.Down)
            foreach (Transform t in this.transform)
                t.localPosition += offset;
    }

    /// <summary>
    /// Appends the player's name and sets its colour only when the name is neither null nor empty.
    /// </summary>
    void SetName(Player player)
    {
        if (player.Pinfo.Name != null && player.Pinfo.Name != "")
        {
            NameText.text = NameText.text + " " + player.Pinfo.Name;
            NameText.color = player.Colour.BaseColour;
        }
    }

    void SetupShops(Block[] array)
    {
        foreach (Block b in array)
        {
            b.Facing = Data.Face;
            b._Shop.Initialise(this, Palette);
        }
    }

    /// <summary>
    /// Accepts a null array. Each block gets the first player number of the base's team, its team
    /// number, then Init, then a tint. The enable flag is only applied when true and never turns
    /// blocks off.
    /// </summary>
    void SetupBlocks(Block[] array, bool enable = false)
    {
        if (array == null)
        {
            return;
        }

        foreach (Block b in array)
        {
            if (enable)
                b.enabled = true;
            b.PlayerNum = Refs.Ref.Teams.GetFirstPlayerNumFromThisTeam(Data.T);
            b.TeamNum = Data.T;
            b.Init();
            b.Tint(Palette, false);
        }
    }

    /// <summary>
    /// In a ProperTutorial match, damage is multiplied by 2.5, so 4 becomes 10. At zero HP in an
    /// online match with remote players, a base belonging to another team numbered below the
    /// neutral team does not die here; it just returns with HP at or below zero. Otherwise Die
    /// runs. The damage art is updated only while HP stays above zero.
    /// </summary>
    public void TakeDamage(float damage)
    {
        if(Refs.Ref.GM._Match!= null && Refs.Ref.GM._Match.ProperTutorial == true)
        {
            damage *= 2.5f;
        }
        HP -= damage;

        if (HP <= 0f)
        {
            if (Refs.Ref.GM._Match != null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Online)
            {
                if (Refs.Ref.GM._Match.DoesMatchHaveRemotePlayers() == true)
                {
                    if (Data.T != MyGSManager.WhatsMyTeamNum())
                    {
                        if (Data.T < Constants.NeutralPlayerNum)
                        {
                            return;
                        }
                    }
                }
            }


            Die();
            return;
        }
        this.BaseArt.SetDamage(HP / Constants.HP_Base);
        this.BaseArt.Hurt(HP, damage, Data.T, Constants.BaseShakeMultiplier);
    }

    /// <summary>
    /// Dead is set before the tutorial check, so tutorial bases are marked dead without any
    /// teardown, and any later call does nothing.
    /// </summary>
    public void Die()
    {
        if (Dead)
            return;

        Dead = true;
        if (Refs.Ref.GM._Match != null)
        {
            if(Refs.Ref.GM._Match.MatchType == SpecialMatchType.Tutorial)
            {
                return;
            }
        }



        foreach (Block shop in Shops)
        {
            if (shop != null)
                shop.Splode();
        }

        _Bank.Die();

        this.BaseArt.gameObject.SetActive(false);
        _IncomeGauge.gameObject.SetActive(false);

        DisableBlocks();

        ArenaRefs.Instance._BaseManager.BaseDied(this);
    }

    void DisableBlocks()
    {
        foreach (Block b in EnergyConnectionBlocks)
        {
            b.OnDisable();
        }
        foreach (Block b in InvincoWalls)
        {
            b.enabled = false;
        }
    }

    /// <summary>
    /// The reserve is updated first so the bank displays the new total.
    /// </summary>
    public void AlterEnergyAmount(int changeAmount, Vector3 tofrom)
    {
        AlterEnergyAmountFactually(changeAmount);
        AlterEnergyAmountVisually(changeAmount, tofrom);
    }

    /// <summary>
    /// Capped at the bank maximum constant; there is no lower bound.
    /// </summary>
    public void AlterEnergyAmountFactually(int changeAmount)
    {
        EnergyReserve = Mathf.Min(EnergyReserve + changeAmount, Constants.MaxEnergyBankAmount);
    }

    public void AlterEnergyAmountVisually(int changeAmount, Vector3 tofrom)
    {
        _Bank.ChangeEnergy(changeAmount, EnergyReserve, tofrom);
    }

    public float GetHPRatio()
    {
        return HP / Constants.HP_Base;
    }

    /// <summary>
    /// Returns the first shop selling that ware, or null if none does.
    /// </summary>
    public Block getShop(Things ware)
    {
        foreach (var s in Shops)
        {
            if (s._Shop.WhatISell == ware)
            {
                return s;
            }
        }
        return null;
    }
}
