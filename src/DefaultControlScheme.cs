/// <summary>
/// Always returns Pokemon, on every platform.
/// </summary>
public static class DefaultControlScheme
{
    /// <summary>
    /// If we ever want to default to a different control scheme based on 
    /// whether we're on Android or Linux ever again
    /// </summary>
    public static ControlSchemes GetDefautControlScheme()
    {
        return ControlSchemes.Pokemon;
    }
}
