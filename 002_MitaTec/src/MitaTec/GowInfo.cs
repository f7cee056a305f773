using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The role's standing in the ranked battle (gow): elo, matches, rank and prize state.
    /// </summary>
    public class GowInfo
    {
        public int GowElo;
        public int GowMatches;
        public int GowWinMatches;
        public int LeftMatchCount;
        public int RankId;
        public int Point;
        public int CriticalTotalMatches;
        public int AmassWinMatches;
        public int AmassLossMatches;
        public bool IsAcquirePrize;
        public List<GowDataForMsg> GowTop = new List<GowDataForMsg>();
    }
}
