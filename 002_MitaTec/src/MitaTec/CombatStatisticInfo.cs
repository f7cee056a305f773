/*
 * Per-fight counters for one character, written by combat code and read back for results. Most are
 * plain fields with no range checks. Only the combo keeps a derived value, its peak, and Reset
 * returns every counter to zero between fights.
 */
namespace MitaTec
{
    /// <summary>
    /// What a character did in the current fight: hits, combo, damage dealt, deaths and revives.
    /// </summary>
    public class CombatStatisticInfo
    {
        public int HitCount
        {
            get { return m_HitCount; }
            set { m_HitCount = value; }
        }

        /// <summary>
        /// The running combo; the world resets it once HitCountBreakTime has passed.
        /// </summary>
        public int MultiHitCount
        {
            get { return m_MultiHitCount; }
            // Raising the combo also raises the peak, but lowering it does not: setting 3, then 5,
            // then 0 leaves MaxMultiHitCount at 5.
            set
            {
                m_MultiHitCount = value;
                if (m_MultiHitCount > m_MaxMultiHitCount)
                {
                    m_MaxMultiHitCount = m_MultiHitCount;
                }
            }
        }

        public int MaxMultiHitCount
        {
            get { return m_MaxMultiHitCount; }
        }

        public long HitCountBreakTime
        {
            get { return m_HitCountBreakTime; }
            set { m_HitCountBreakTime = value; }
        }

        public int TotalDamageFromMyself
        {
            get { return m_TotalDamageFromMyself; }
            set { m_TotalDamageFromMyself = value; }
        }

        public int TotalDamageToMyself
        {
            get { return m_TotalDamageToMyself; }
            set { m_TotalDamageToMyself = value; }
        }

        public int KillNpcCount
        {
            get { return m_KillNpcCount; }
            set { m_KillNpcCount = value; }
        }

        /// <summary>
        /// Read-only here; it changes only through AddDeadCount, which adds whatever count it is
        /// given, including a negative one.
        /// </summary>
        public int DeadCount
        {
            get { return m_DeadCount; }
        }

        public int ReliveTime
        {
            get { return m_ReliveTime; }
            set { m_ReliveTime = value; }
        }

        public void AddDeadCount(int count)
        {
            m_DeadCount += count;
        }

        /// <summary>
        /// The peak combo is cleared too, so read the results before calling this.
        /// </summary>
        public void Reset()
        {
            m_HitCount = 0;
            m_MultiHitCount = 0;
            m_MaxMultiHitCount = 0;
            m_HitCountBreakTime = 0;
            m_TotalDamageFromMyself = 0;
            m_TotalDamageToMyself = 0;
            m_KillNpcCount = 0;
            m_DeadCount = 0;
            m_ReliveTime = 0;
        }

        /// <summary>
        /// Every counter starts at zero, the same state that Reset restores.
        /// </summary>
        private int m_HitCount = 0;
        private int m_MultiHitCount = 0;
        private int m_MaxMultiHitCount = 0;
        private long m_HitCountBreakTime = 0;
        private int m_TotalDamageFromMyself = 0;
        private int m_TotalDamageToMyself = 0;
        private int m_KillNpcCount = 0;
        private int m_DeadCount = 0;
        private int m_ReliveTime = 0;
    }
}
