/*
 * Maps each kind of thing to its starting hit points from constants. Any kind not listed falls
 * back to wall HP.
 */
using UnityEngine;

public static class HPSetter
{
    public static float GetHP(Things thing)
    {
        switch (thing)
        {
            case Things.Pgen:
                return Constants.HP_Pgen;
            case Things.Lazer:
                return Constants.HP_Lazer;
            case Things.Player:
                return Constants.HP_Player;
            case Things.WeakWall:
                return Constants.HP_WeakWall;
            case Things.SuperWall:
                return Constants.HP_StrongWall;
            case Things.UltraWall:
                return Constants.HP_UltraWall;
            case Things.BankBlock:
                return Constants.HP_BankBlock;
            case Things.IndieShop:
                return Constants.HP_IndieShop;
            default:
                return GetWallHp();
        }
    }

    /// <summary>
    /// Walls get a fixed 4 HP during a match flagged ProperTutorial. With no match, or outside that
    /// tutorial, the normal wall constant applies.
    /// </summary>
    private static float GetWallHp()
    {
        if(Refs.Ref.GM._Match!= null && Refs.Ref.GM._Match.ProperTutorial )
        {
            return 4;
        }
        return Constants.HP_Wall;
    }
}
