using System.Linq;

/// <summary>
/// Tells names that hold a rude word.
/// </summary>
public static class badwords
{
    static readonly string[] words = { "fuck", "shit", "cunt", "bitch", "bastard", "asshole", "whore", "slut", "wank", "twat" };

    /// <summary>
    /// True when the name holds one of the words, whatever its case and whatever stands between
    /// its letters.
    /// </summary>
    public static bool IsThisBad(string name)
    {
        if (name == null)
        {
            return false;
        }
        string letters = new string(name.ToLowerInvariant().Where(char.IsLetter).ToArray());
        return words.Any(letters.Contains);
    }
}
