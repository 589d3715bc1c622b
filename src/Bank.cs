/*
 * Lays out a bank's energy receptacles, fills them one ball at a time to a starting amount, and
 * forwards later energy changes until the bank dies.
 */
using System.Collections;
using UnityEngine;

public class Bank : MonoBehaviour
{
    public Receptacles _Receptacles;
    public Transform TopofHoles;
    public Transform RightMostHole;
    bool dead;
    public void Init(int startingAmount, ColourPalette pal)
    {
        float yspa = TopofHoles.localPosition.y / 6f;
        float xspa = RightMostHole.localPosition.x / 4f;
        _Receptacles.InitBank(transform.position, yspa, xspa, pal, Constants.RowsOfEnergyStorage);
        StartCoroutine(FillUp(startingAmount));
    }

    IEnumerator FillUp(int amount)
    {
        // The first ball arrives at once and each next one after BankLightUpInterval, so 10 balls
        // take nine intervals to appear.
        for (int i = 0; i < amount; i++)
        {
            _Receptacles.BallArrived(Vector3.zero);
            yield return new WaitForSeconds(Constants.BankLightUpInterval);
        }
    }

    public void Die()
    {
        // Dying is done once; later Die and ChangeEnergy calls are ignored.
        if (dead) { return; }
        _Receptacles.Splode();
        dead = true;
    }

    public void ChangeEnergy(int amount, int targetamount, Vector3 tofrom)
    {
        if (dead) { return; }
        _Receptacles.SetBallAmount(targetamount, tofrom);

    }
}
