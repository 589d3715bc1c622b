/// <summary>
/// Reads the random map index list stored under Constants.GSRandomKey in MyGSManager's match info
/// and returns it as an array. It returns null when the manager, its MatchInfo, its MatchData or
/// that key is missing.
/// </summary>
public static class MatchMapDataFromNet
{
    private static bool IsThereMatchData()
    {
        if (MyGSManager.Instance == null)
        {
            return false;
        }

        if (MyGSManager.Instance.MatchInfo == null)
        {
            return false;
        }

        if (MyGSManager.Instance.MatchInfo.MatchData == null)
        {
            return false;
        }

        return true;
    }

    public static int[] GetRandomMapIndices()
    {
        if (!IsThereMatchData())
        {
            return null;
        }

        if (MyGSManager.Instance.MatchInfo.MatchData.ContainsKey(Constants.GSRandomKey))
        {
            return MyGSManager.Instance.MatchInfo.MatchData.GetIntList(Constants.GSRandomKey).ToArray();
        }

        return null;
    }
}
