using System;
using System.Collections.Generic;

namespace Pelrazo
{
    /// <summary>
    /// What the game reports to the platform when a match ends.
    /// </summary>
    [Serializable]
    public class GJ_MatchResults
    {
        public List<GJ_PlayerResult> PlayerResults = new List<GJ_PlayerResult>();

        public override string ToString()
        {
            return PlayerResults.Count + " player results";
        }
    }
}
