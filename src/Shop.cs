/*
 * A shop block that sells one kind of thing and is paid either from a base's infrastructure or,
 * when standalone, from its energy grid. Initialise and SetShopArt set up the art for the base
 * variant, and CreateIndieHoles and SetupIndependant set up the standalone one. CanIAffordThis
 * looks up the ware's price and returns the ware prefab only if the chosen payer has enough.
 * Transact then moves the energy, either directly on the infrastructure or as energy balls between
 * the block and the grid's banks.
 */
using UnityEngine;

public class Shop : MonoBehaviour
{
    public Things WhatISell;
    public Block _Block;
    public EnergySlot _EnergySlot;
    /// <summary>
    /// When set, the shop pays from this infrastructure; when null, it pays from the block's grid.
    /// </summary>
    public Infrastructure Infra;

    readonly Vector3 holeScale = new Vector3(0.75f, 0.75f, 0.001f);

    public void CreateIndieHoles()
    {
        _EnergySlot.transform.position = ((IndieShopArt)_Block._BlockArt).HolesPos.position;
        _EnergySlot.transform.parent = ((IndieShopArt)_Block._BlockArt).HolesPos;
        _EnergySlot.Init(WhatISell, Direction.Right, _Block._BlockArt.Palette);
        _EnergySlot.transform.localScale = Tools.MultiplyVector3s(_EnergySlot.transform.localScale, holeScale);
    }

    public void SetupIndependant()
    {
        ((IndieShopArt)_Block._BlockArt).SetWare(WhatISell);
    }

    public void Initialise(Infrastructure infra, ColourPalette pal)
    {
        Infra = infra;

        _Block.SpawnArt(WhatISell);
        _Block._BlockArt.SetFacing(Direction.Right);
        SetShopArt(pal, Direction.Right);
    }

    void SetShopArt(ColourPalette pal, Direction dir)
    {
        _Block._BlockArt.SetShop(false);
        _EnergySlot.Init(WhatISell, Direction.Right, pal);

        // Only X and Y are scaled by ShopSymbolScale; Z keeps its value.
        _Block._BlockArt.transform.localScale = new Vector3(_Block._BlockArt.transform.localScale.x * Constants.ShopSymbolScale, _Block._BlockArt.transform.localScale.y * Constants.ShopSymbolScale, _Block._BlockArt.transform.localScale.z);
    }

    public GameObject CanIAffordThis()
    {
        GameObject ware = Refs.Ref._Prefabs.GetThing(WhatISell);
        int cost = ware.GetComponent<Buyable>().Price;

        // Infrastructure is checked first, so a shop that has both pays from the base.
        if(Infra != null)
        {
            if(CanBuyFromBase(cost))
            {
                return ware;
            }
            else
            {
                return null;
            }
        }

        if (_Block.Energon != null)
        {
            if(CanBuyFromIndie(cost))
            {
                return ware;
            }
            else
            {
                return null;
            }
        }

        // With neither payer, the ware counts as unaffordable.
        return null;

    }

    bool CanBuyFromBase(int cost)
    {
        if(Infra.EnergyReserve < cost)
        {
            NotEnoughMoney();
            return false;
        }

        return true;

    }

    bool CanBuyFromIndie(int cost)
    {
        // A standalone shop can spend everything banked across its grid; for example, cost 5
        // passes with 3 and 4 in two banks.
        if(cost > _Block.Energon.EGridImIn.GetTotalBankedEnergy())
        {
            _EnergySlot.NotEnoughMoney();
            return false;
        }

        return true;
    }

    public void NotEnoughMoney()
    {
        // Reached from CanBuyFromBase, where Infra is set.
        Infra.NoMoney.NotEnoughMoney();

        _EnergySlot.NotEnoughMoney();
    }

    /// <summary>
    /// Negative amounts spend energy and positive ones add it; for standalone shops, zero does
    /// nothing.
    /// </summary>
    public void Transact(int amount)
    {
        if(Infra != null)
        {
            Infra.AlterEnergyAmount(amount, _EnergySlot.BankEntryExitPos.position);
        }
        else if (_Block.Energon != null)
        {
            TransactIndie(amount);
        }
        
         
    }

    void TransactIndie(int amount)
    {
        if(amount < 0)
        {
            // Spending becomes a positive request for balls from the grid's banks.
            ProsumerPaths.ShopRequestEnergyBallsFromBank(_Block, -amount, _Block.Energon.EGridImIn);
        }
        else if(amount > 0)
        {
            ProsumerPaths.BankEnergyBalls(_Block, amount, _Block.Energon.EGridImIn);
        }
    }

    public static Things ShopWareToThing(ShopWares ware)
    {
        switch (ware)
        {
            case ShopWares.Wall:
                return Things.Wall;
            case ShopWares.Pgen:
                return Things.Pgen;
            case ShopWares.Lazer:
                return Things.Lazer;
            case ShopWares.Barrier:
                return Things.WeakWall;
            case ShopWares.SuperBarrier:
                return Things.SuperWall;
            default:
                // Wares not listed fall back to Wall.
                return Things.Wall;
        }
    }
}
