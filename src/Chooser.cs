/*
 * Picks one of several integer values at random, weighting each by its Chances.
 */
using UnityEngine;

public class Choice
{
    public int EnumValue;
    public int Chances;

    public Choice(int enumValue, int chances)
    {
        EnumValue = enumValue;
        Chances = chances;
    }
}

public static class Chooser
{
    public static int Choose(params Choice[] choices)
    {
        int chance = 0;

        foreach(Choice ch in choices)
        {
            int sumheldfor = ch.Chances;
            // Rewrites Chances in place as a running total, so the Choice objects come back
            // changed: weights 1 and 3 become 1 and 4.
            ch.Chances = ch.Chances + chance;
            chance = chance + sumheldfor;
        }

        // The upper bound is exclusive, so with a total of 4, a roll of 0 picks the first choice
        // and rolls 1 to 3 pick the second.
        int randomchance = Random.Range(0, chance);
        

        foreach(Choice ch in choices)
        {
            if(randomchance < ch.Chances)
            {
                 return ch.EnumValue;
            }
        }

        return 0;

    }
}
