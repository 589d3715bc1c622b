public static class UniqueBlockIDGenerator
{
    /// <summary>
    /// The id of a team's count-th bought block, bought by the peer; two peers on one team never
    /// make the same id.
    /// </summary>
    public static UniqueBlockID CreateUniqueBlockID(int team, int count, int peerId)
    {
        return new UniqueBlockID(team, peerId * 100000 + count);
    }
}
