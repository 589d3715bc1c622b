/*
 * Builds a random string of the given length from ASCII letters and digits; a length of zero or
 * less gives an empty string.
 */
using UnityEngine;

public static class RandomStringGenerator
{
    static string AvailableChars = "qwertyuiopasdfghjklzxcvbnmQWERTYUIOPASDFGHJKLZXCVBNM1234567890";

    public static string GenerateRandomString(int length)
    {

        string fullstring = "";

        for (int it = 0; it < length; it++)
        {
            fullstring += GetRandomCharfromString(AvailableChars).ToString();
        }
        return fullstring;
    }
    static char GetRandomCharfromString(string choices)
    {
        // Unity's integer Random.Range excludes the maximum, so every index from 0 to Length - 1
        // can be picked.
        return choices[Random.Range(0, choices.Length)];
    }
}
