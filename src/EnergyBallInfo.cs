/*
 * Holds the route for an energy ball: its coordinate path, its destination block, an optional
 * launch callback and, when one is set, a bank leg of world positions.
 */
using UnityEngine;
using System.Collections.Generic;
public class EnergyBallInfo
{
    public List<Vector3> BankPath;

    public TakeBankPath ShallITakeBankPath;

    public List<Coord> mypath;
    public MyDel OnLaunch;

    public Block Dest;
    public EnergyBallInfo(List<Coord> path, Block dest, TakeBankPath shallI, MyDel onlaunch = null)
    {
        this.mypath = path;
        this.Dest = dest; //destionationfirst           
        this.OnLaunch = onlaunch;
        ShallITakeBankPath = TakeBankPath.Dont;
    }

    /// <summary>
    /// Before takes the bank path out of the well at the path's first coord, and After takes the
    /// destination well's path into the bank; any other value leaves BankPath as it is.
    /// </summary>
    void SetBankPath()
    {
        switch (ShallITakeBankPath) {
            case TakeBankPath.Before:            
                BankPath = ((EnergyWell)Refs.Ref._SolidsGrid.GetThingHere(mypath[0]).Energon).PathFromBank.PathFromBank();
                break;
            case TakeBankPath.After:                                                                                          
                BankPath = ((EnergyWell)Dest.Energon).PathFromBank.PathToBank();
                break;
        }
        
    }


    public EnergyBallInfo(EnergyBallInfo copy)
    {
        this.mypath = copy.mypath;
        this.Dest = copy.Dest;
        this.OnLaunch = copy.OnLaunch;
    }
}
