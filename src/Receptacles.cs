/*
 * Shows a count of energy balls as filled holes spread over one or more receptacle groups, created
 * as children of this object. The Init methods create the groups. After that, SetBallAmount,
 * BallArrived and BallRemoved change currentballs one ball at a time, filling groups from first to
 * last and emptying them from last to first. Splode and BallsUsed clear every group and reset the
 * count to zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class Receptacles : MonoBehaviour
{
    int currentballs = 0;
    List<ReceptacleGroup> HoleGroups = new List<ReceptacleGroup>();


    /// <summary>
    /// Moves the count toward targetvalue one ball at a time. Going from 3 to 5 calls BallArrived
    /// twice, and going from 5 to 3 calls BallRemoved twice.
    /// </summary>
    public void SetBallAmount(int targetvalue, Vector3 fromhere)
    {
        int difference = Mathf.Abs(currentballs - targetvalue);
        if (currentballs < targetvalue)
        {
            for (int b = 0; b < difference; b++)
            {
                BallArrived(fromhere);
            }
        }
        else if (currentballs > targetvalue)
        {
            for (int b = 0; b < difference; b++)
            {
                BallRemoved(fromhere);
            }
        }
    }
    public void BallArrived(Vector3 fromHere)
    {
        currentballs++;
        // If removals have pushed the count below one, an arriving ball only raises the count and
        // fills no hole.
        if (currentballs < 1)
        {
            return;
        }
        foreach (ReceptacleGroup group in HoleGroups)
        {
            if (group.AddBall(fromHere))      //if there's vacancy, exit the function
            {
                return;
            }
        }

    }
    public void BallRemoved(Vector3 tohere)
    {
        currentballs--;

        // Groups are emptied starting from the last one, the reverse of the filling order.
        for (int it = HoleGroups.Count - 1; it > -1; it--)
        {
            if (HoleGroups[it].RemoveBall(tohere))
            {
                return; //if it returns true, there were any balls left. else, go to next ball
            }
        }

    }

    public void Splode()
    {
        foreach (ReceptacleGroup group in HoleGroups)
        {
            group.Splode();
        }
        currentballs = 0;
    }
    public void BallsUsed()
    {
        foreach (ReceptacleGroup group in HoleGroups)
        {
            group.UseAllBalls();
        }
        currentballs = 0;
    }
    public void InitBank(Vector3 firstholepos, float Ygap, float Xgap, ColourPalette pal, int numberofgroups)
    {
        // This large count is shared by reference across every group's Init call, and each group
        // is placed one Ygap step further along. The transform position is subtracted because
        // CreateHoles adds it back, which makes firstholepos a world position.
        int h = 10000;
        Vector3 dir = new Vector3(0, Ygap, 0f);
        for (int it = 0; it < numberofgroups; it++)
        {
            CreateHoles(ref h, firstholepos + (dir * it) - this.transform.position, pal.HighLightColour, pal.BaseColour, true, false, false, Xgap);
        }
    }
    public void Init(int numberofholes, Direction dir, ColourPalette pal, bool isLazer = false, bool isShop = false)
    {
        int it = 0;
        // The loop ends only when the groups' Init calls have brought numberofholes to zero or
        // below. Each new group sits one more step along dir.
        while (numberofholes > 0)
        {
            CreateHoles(ref numberofholes, (DirectionTools.DirToCoord(dir) * it).ToVec3(0), pal.HighLightColour, pal.BaseColour, true, isLazer, isShop);
            it++;
        }

    }
    public void InitLazer(int numberofholes, ColourPalette pal, Vector3 EndRelativePos)
    {
        ReceptacleGroup g = GameObject.Instantiate(Refs.Ref._Prefabs.LazerHolegroup, this.transform.position, Quaternion.identity, transform).GetComponent<ReceptacleGroup>();
        g.InitLazer(numberofholes, pal.HighLightColour, pal.BaseColour, EndRelativePos);
        HoleGroups.Add(g);
    }
    public void NotEnoughMoney()
    {
        foreach (ReceptacleGroup group in HoleGroups)
        {
            group.NotEnoughMoney();
        }
    }




    /// <summary>
    /// Shop receptacles use the shop group prefab. num is passed to the group's Init by reference.
    /// </summary>
    private void CreateHoles(ref int num, Vector3 offset, Color oncolour, Color offcol, bool ShowHoles, bool isLazer, bool isshop, float Xgap = 0f)
    {
        GameObject prefab = Refs.Ref._Prefabs.Holegroup;
        if (isshop)
        {
            prefab = Refs.Ref._Prefabs.ShopHolegroup;
        }
        ReceptacleGroup g = GameObject.Instantiate(prefab, this.transform.position + offset, Quaternion.identity, transform).GetComponent<ReceptacleGroup>();
        g.Init(ref num, oncolour, offcol, ShowHoles, Xgap);
        HoleGroups.Add(g);

    }

}
