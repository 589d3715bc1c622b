public static class PlayernumDecider
{
    public const int NeutralsTeamNum = 1000;
    public const int TargetDummyTeamNum = 1001;
}
