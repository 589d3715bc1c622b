/*
 * Uses a name carried over from another platform if one is set; otherwise it builds the default
 * name plus a random number.
 */
using UnityEngine;
public static class DefaultNameGenerator {
    public static string PreExistingNameFromAnotherPlatform;

    public static string GenerateName()
    {
        if (PreExistingNameFromAnotherPlatform != null)
        {
            return PreExistingNameFromAnotherPlatform;
        }
        // The int overload of Random.Range excludes its maximum, so the suffix runs from 1 to 100.
        return Constants.DefaultName + Random.Range(1, 101);
    }
}
