using UnityEngine;

public static class HPSetter
{
    public static float GetHP(Things thing)
    {
        switch (thing)
        {
            case Things.Pgen:
                return 5f;
            case Things.Lazer:
                return 5f;
            case Things.Player:
                return 1f;
            case Things.WeakWall:
                return 5f;
            case Things.SuperWall:
                return 40f;
            case Things.UltraWall:
                return 40f;
            case Things.BankBlock:
                return 20f;
            case Things.IndieShop:
                return 20f;
            default:
                return GetWallHp();
        }
    }

    private static float GetWallHp()
    {
        if(Refs.Ref.GM._Match!= null && Refs.Ref.GM._Match.ProperTutorial )
        {
            return 4;
        }
        return 10;
    }
}
