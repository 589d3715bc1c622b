using UnityEngine;

public class AIPersonality
{
    public string Name = "Default";
    public int ColorsIndex = 1; //Green 'n yellow

    public float Speed = Constants.FullBotSpeed;

    public bool DefendPgens;
    public bool SuperDefendBase;

    public bool BuildSuperLazers;
    public bool WinDuels;
    public bool DismantleSuperLazers;

    public bool BuildCheez;
    public bool BuildSuperCheez;

    //Algos for econimic descisions

    //general economic descisions
    public int AlwaysECOWhenIncomebelowThis = 2; //every this often, there is a point where there is not enough money to build anything
    /// <summary>
    /// Income is compared against NetEnergyFlow, and bank thresholds against
    /// MoneyInBankXSecondsInFuture.
    /// </summary>
    public int NormalLazerWhenIncomeAboveThis = 1; //yeah, seems frivolous, but just a sanity shortcut test
    public int NormalLazerWhenBankWillBeAboveThis = 6; // Bank + 30 seconds of traffic 
    public int SuperLazerWhenIncomeAboveThis = 3; //this is a sanity shortcut
    public int SuperLazerWhenBankWillBeAboveThis = 18; // Bank + 30 seconds of traffic 




    /// <summary>
    /// Value is a percentage of base health.
    /// </summary>
    public float AlwaysDefendWhenBaseBelowThis = 1; //if base health of weakest is less than this %, build produts to defend


}
