/*
 * Serializable set of per-match rule values that can be read and written by MatchGameOptions key,
 * so the lobby can change one option by enum value and then send the whole object on. Copy returns
 * a separate instance holding the same four values.
 */
using static Refs;

[System.Serializable]
public class MatchGameOptionsData
{
    /// <summary>
    /// A newly created options object starts with these defaults, for example when MatchManager
    /// builds one for map data that had none.
    /// </summary>
    public int MaxLazerSize = 2;
    public bool RotateLazers;
    public bool ExclusionZonesGoOnDeath = true;
    public bool BlocksGoOnDeath;

    public MatchGameOptionsData Copy()
    {
        return new MatchGameOptionsData
        {
            MaxLazerSize = MaxLazerSize,
            RotateLazers = RotateLazers,
            ExclusionZonesGoOnDeath = ExclusionZonesGoOnDeath,
            BlocksGoOnDeath = BlocksGoOnDeath
        };
    }

    /// <summary>
    /// Only the three bool options are handled. Any other key, such as MaxLazerSize, falls through
    /// the switch and changes nothing.
    /// </summary>
    public void SetBool(MatchGameOptions option, bool value)
    {
        switch (option)
        {
            case MatchGameOptions.Rotatelazers:
                RotateLazers = value;
                break;
            case MatchGameOptions.ExclusionZonesGoOnDeath:
                ExclusionZonesGoOnDeath = value;
                break;
            case MatchGameOptions.BlocksGoOnDeath:
                BlocksGoOnDeath = value;
                break;
        }
    }

    /// <summary>
    /// An unhandled key returns false, so a false result does not show whether the key is
    /// supported.
    /// </summary>
    public bool GetBool(MatchGameOptions option)
    {
        switch (option)
        {
            case MatchGameOptions.Rotatelazers: return RotateLazers;
            case MatchGameOptions.ExclusionZonesGoOnDeath: return ExclusionZonesGoOnDeath;
            case MatchGameOptions.BlocksGoOnDeath: return BlocksGoOnDeath;
        }

        return false;
    }

    /// <summary>
    /// MaxLazerSize is the only int option. Other keys are ignored here, and GetInt reads them back
    /// as 0.
    /// </summary>
    public void SetInt(MatchGameOptions option, int value)
    {
        switch (option)
        {
            case MatchGameOptions.MaxLazerSize: MaxLazerSize = value; break;
        }
    }

    public int GetInt(MatchGameOptions option)
    {
        switch (option)
        {
            case MatchGameOptions.MaxLazerSize: return MaxLazerSize;
        }

        return 0;
    }
}
