/// <summary>
/// Always returns ControlSchemes.Pokemon as the default control scheme.
/// </summary>
public static class DecideDefaultControlScheme
{
    public static ControlSchemes GetDefaultControlScheme()
    {
        return ControlSchemes.Pokemon;
    }
}
