/// <summary>
/// Special team numbers, aliasing Constants, that playerColours.GetPalette checks before any player
/// palette.
/// </summary>
public static class PlayernumDecider
{
    public const int NeutralsTeamNum = Constants.NeutralPlayerNum;
    public const int TargetDummyTeamNum = Constants.UniversalPlayerNum;
}
