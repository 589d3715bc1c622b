using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of holes (HoleFade) that show energy balls; the prefab holds the holes, and a lazer's
/// group copies its first hole until it has as many as it needs.
/// </summary>
public class ReceptacleGroup : MonoBehaviour
{
    readonly List<HoleFade> holes = new List<HoleFade>();
    int filled;

    /// <summary>
    /// Takes from holesLeft as many of its holes as it uses, so the caller's loop ends.
    /// </summary>
    public void Init(ref int holesLeft, Color oncolour, Color offcolour, bool showHoles, float Xgap)
    {
        HoleFade[] made = GetComponentsInChildren<HoleFade>(true);
        int count = Mathf.Min(holesLeft, made.Length);
        for (int i = 0; i < made.Length; i++)
        {
            if (i >= count)
            {
                made[i].gameObject.SetActive(false);
                continue;
            }
            if (Xgap != 0)
            {
                made[i].transform.localPosition = new Vector3(i * Xgap, made[i].transform.localPosition.y, made[i].transform.localPosition.z);
            }
            made[i].Init(oncolour, offcolour, showHoles);
            holes.Add(made[i]);
        }
        holesLeft -= count;
    }

    /// <summary>
    /// Lays the holes evenly from the group to endRelativePos.
    /// </summary>
    public void InitLazer(int numberofholes, Color oncolour, Color offcolour, Vector3 endRelativePos)
    {
        HoleFade first = GetComponentInChildren<HoleFade>(true);
        for (int i = 0; i < numberofholes; i++)
        {
            HoleFade hole = i == 0 ? first : Instantiate(first.gameObject, transform).GetComponent<HoleFade>();
            hole.transform.localPosition = numberofholes > 1 ? endRelativePos * i / (numberofholes - 1) : Vector3.zero;
            hole.Init(oncolour, offcolour, true);
            holes.Add(hole);
        }
    }

    /// <summary>
    /// Fills the next empty hole; false when every hole is full.
    /// </summary>
    public bool AddBall(Vector3 fromHere)
    {
        if (filled >= holes.Count)
        {
            return false;
        }
        holes[filled++].Fill(fromHere);
        return true;
    }

    /// <summary>
    /// Empties the last full hole; false when none is full.
    /// </summary>
    public bool RemoveBall(Vector3 toHere)
    {
        if (filled < 1)
        {
            return false;
        }
        holes[--filled].Empty(toHere);
        return true;
    }

    public void UseAllBalls()
    {
        while (filled > 0)
        {
            holes[--filled].FadeOut();
        }
    }

    public void Splode()
    {
        while (filled > 0)
        {
            holes[--filled].Splode();
        }
    }

    public void NotEnoughMoney()
    {
        foreach (HoleFade hole in holes)
        {
            hole.NotEnoughMoney();
        }
    }
}
