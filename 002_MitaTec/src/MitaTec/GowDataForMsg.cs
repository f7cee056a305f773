namespace MitaTec
{
    /// <summary>
    /// One entry of the ranked battle (gow) top list, copied from the lobby's star list message;
    /// the ranking cells also fill it from a fighting-score entry to share the same layout.
    /// </summary>
    public class GowDataForMsg
    {
        public ulong m_Guid;
        public int m_GowElo;
        public string m_Nick;
        public int m_Heroid;
        public int m_Level;
        public int m_FightingScore;
        public int m_RankId;
        public int m_Point;
        public int m_VipMedalId;
        public int m_CriticalTotalMatches;
        public int m_CriticalAmassWinMatches;
        public int m_CriticalAmassLossMatches;
    }
}
