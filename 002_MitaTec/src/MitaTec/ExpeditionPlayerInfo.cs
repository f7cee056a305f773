using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The role's expedition: the tollgates, how far it got (Schedule), the hit points, energy and
    /// rage it carries between tollgates (per mille of the maximum), its partners, and the result
    /// of the last tollgate for the result screens.
    /// </summary>
    public partial class ExpeditionPlayerInfo
    {
        // 远征开放等级
        public static int UnlockLevel = 20;
        public const int c_MaxTollgateNum = 12;
        public const int c_MaxPartnerNum = 3;

        /// <summary>
        /// One tollgate: the kind of enemy and either the monsters (EnemyList, EnemyAttrList) or the
        /// other players' images (UserImageList), with the fight's progress flags.
        /// </summary>
        public class TollgateData
        {
            public EnemyType Type = EnemyType.ET_Common;
            public bool IsFinish;
            public bool IsAcceptedAward;
            public List<int> EnemyList = new List<int>();
            public List<int> EnemyAttrList = new List<int>();
            public List<ExpeditionImageInfo> UserImageList = new List<ExpeditionImageInfo>();
            public int FlushNum;
            public bool IsPlayAnim;
            public bool IsDoClear;
            public bool IsPostResult;
            public bool IsDelayRefreshed;

            public void Reset()
            {
                Type = EnemyType.ET_Common;
                IsFinish = false;
                IsAcceptedAward = false;
                EnemyList.Clear();
                EnemyAttrList.Clear();
                UserImageList.Clear();
                FlushNum = 0;
                IsPlayAnim = false;
                IsDoClear = false;
                IsPostResult = false;
                IsDelayRefreshed = false;
            }
        }

        public ExpeditionPlayerInfo()
        {
            for (int i = 0; i < c_MaxTollgateNum; ++i)
            {
                m_Tollgates[i] = new TollgateData();
            }
        }

        public TollgateData[] Tollgates
        {
            get { return m_Tollgates; }
        }

        public ExpeditionPartnerInfo[] Partners
        {
            get { return m_Partners; }
        }

        /// <summary>
        /// The tollgate being fought: the one the schedule points at, or -1 when the schedule is
        /// outside the tollgates.
        /// </summary>
        public int ActiveTollgate
        {
            get { return (m_Schedule >= 0 && m_Schedule < c_MaxTollgateNum) ? m_Schedule : -1; }
            set { m_Schedule = value; }
        }

        public int Schedule
        {
            get { return m_Schedule; }
            set { m_Schedule = value; }
        }

        public int LastAchievedSchedule
        {
            get { return m_LastAchievedSchedule; }
            set { m_LastAchievedSchedule = value; }
        }

        public int CurResetCount
        {
            get { return m_CurResetCount; }
            set { m_CurResetCount = value; }
        }

        public bool IsUnlock
        {
            get { return m_IsUnlock; }
            set { m_IsUnlock = value; }
        }

        // 千分比
        public int Hp
        {
            get { return m_Hp; }
            set { m_Hp = value; }
        }

        public int Mp
        {
            get { return m_Mp; }
            set { m_Mp = value; }
        }

        public int Rage
        {
            get { return m_Rage; }
            set { m_Rage = value; }
        }

        // 时间戳（秒），-1 表示未发生
        public double StartTime
        {
            get { return m_StartTime; }
            set { m_StartTime = value; }
        }

        public double UserDeadTime
        {
            get { return m_UserDeadTime; }
            set { m_UserDeadTime = value; }
        }

        public double MonsterDeadTime
        {
            get { return m_MonsterDeadTime; }
            set { m_MonsterDeadTime = value; }
        }

        public bool IsSuccess
        {
            get { return m_IsSuccess; }
            set { m_IsSuccess = value; }
        }

        /// <summary>
        /// Values of the last won tollgate for the success screen.
        /// </summary>
        public List<int> LastSuccessCache
        {
            get { return m_LastSuccessCache; }
        }

        /// <summary>
        /// Values of the last lost tollgate for the failure screen.
        /// </summary>
        public List<int> LastFailureCache
        {
            get { return m_LastFailureCache; }
        }

        public void ResetCache()
        {
            m_LastSuccessCache.Clear();
            m_LastFailureCache.Clear();
        }

        /// <summary>
        /// Keeps the partners' state as the tollgate starts.
        /// </summary>
        public void InitPartnerCache()
        {
            m_PartnerCache.Clear();
            foreach (ExpeditionPartnerInfo partner in m_Partners)
            {
                if (partner != null)
                {
                    ExpeditionPartnerInfo copy = new ExpeditionPartnerInfo();
                    copy.Id = partner.Id;
                    copy.Hp = partner.Hp;
                    m_PartnerCache.Add(copy);
                }
            }
        }

        public void ClearPartnerCache()
        {
            m_PartnerCache.Clear();
        }

        public List<ExpeditionPartnerInfo> GetPartnerCache()
        {
            return m_PartnerCache;
        }

        /// <summary>
        /// The first partner with hit points left, or null.
        /// </summary>
        public ExpeditionPartnerInfo GetAlivePartner()
        {
            foreach (ExpeditionPartnerInfo partner in m_Partners)
            {
                if (partner != null && partner.Id > 0 && partner.Hp > 0)
                {
                    return partner;
                }
            }
            return null;
        }

        public void Reset()
        {
            m_Schedule = 0;
            m_Hp = 1000;
            m_Mp = 1000;
            m_Rage = 1000;
            m_StartTime = -1;
            m_UserDeadTime = -1;
            m_MonsterDeadTime = -1;
            m_IsSuccess = false;
            for (int i = 0; i < c_MaxTollgateNum; ++i)
            {
                m_Tollgates[i].Reset();
            }
            for (int i = 0; i < c_MaxPartnerNum; ++i)
            {
                if (m_Partners[i] != null)
                {
                    m_Partners[i].Reset();
                }
            }
            m_PartnerCache.Clear();
        }

        private TollgateData[] m_Tollgates = new TollgateData[c_MaxTollgateNum];
        private ExpeditionPartnerInfo[] m_Partners = new ExpeditionPartnerInfo[c_MaxPartnerNum];
        private List<ExpeditionPartnerInfo> m_PartnerCache = new List<ExpeditionPartnerInfo>();
        private int m_Schedule;
        private int m_LastAchievedSchedule;
        private int m_CurResetCount;
        private bool m_IsUnlock;
        private int m_Hp = 1000;
        private int m_Mp = 1000;
        private int m_Rage = 1000;
        private double m_StartTime = -1;
        private double m_UserDeadTime = -1;
        private double m_MonsterDeadTime = -1;
        private bool m_IsSuccess;
        private List<int> m_LastSuccessCache = new List<int>();
        private List<int> m_LastFailureCache = new List<int>();
    }
}
