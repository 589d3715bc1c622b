/*
 * One player's outcome in GJ_MatchResults, matched by id, with winner flag and score.
 */
using System;

namespace Pelrazo
{
    [Serializable]
    public class GJ_PlayerResult
    {
        public string UniquePersistantID;
        public bool Winner;
        public int Score;
    }
}
