/*
 * Plain data holders for a corps: its member and applicant records, per-member boss damage
 * entries, a nested chapter-to-stage battle progress tree, a countdown for a timed reward, and a
 * player entry for a multiplayer match. CorpsInfo owns the member dictionary, the applicant list
 * and the battle tree. Its Reset also resets CorpsTollgateInfo. The Reset methods clear
 * collections in place rather than replacing them, so each collection must first be created by its
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 仙盟中成员信息
    /// </summary>
    public class CorpsMemberInfo
    {
        public UInt64 Guid;
        public int HeroId;
        public string Nickname;
        public int Level;
        public int FightScore;
        public int VipMedalId;
        public CorpsTitle Title;
        public int DayActiveness;
        public int WeekActiveness;
        public Int64 LastLoginTime;
        public bool IsOnline;
    }

    /// <summary>
    /// 仙盟中申请玩家的信息
    /// </summary>
    public class CorpsClaimerInfo
    {
        public UInt64 Guid;
        public int HeroId;
        public string Nickname;
        public int Level;
        public int FightScore;
        public int VipMedalId;
        public DateTime Time;
        public UInt64 CorpsId;
    }
    /// <summary>
    /// 成员对BOSS的单次贡献信息
    /// </summary>
    public class MemberBattleInfo
    {
        public UInt64 Guid;
        public int HeroId;
        public string Name;
        public int Level;
        public long Damage;
        public int VipMedalId;
    }

    public class CharpterInfo
    {
        /// <summary>
        /// Progress for one stage: whether it is finished or being fought, plus two integer lists
        /// filled elsewhere.
        /// </summary>
        public class BattleInfo
        {
            public bool IsFinish;
            public List<int> Monsters;
            public List<int> Hps;
            public bool IsFighting;

            /// <summary>
            /// Clears both lists in place, so any other holder of these same list objects also sees
            /// them emptied.
            /// </summary>
            public void Reset()
            {
                IsFinish = false;
                Monsters.Clear();
                Hps.Clear();
                IsFighting = false;
            }

            public BattleInfo()
            {
                Monsters = new List<int>();
                Hps = new List<int>();
            }
        }

        public bool IsOpen;
        /// <summary>
        /// Stages are keyed by an int, and Top holds member damage entries, in whatever order the
        /// code that fills it uses.
        /// </summary>
        public Dictionary<int, BattleInfo> Tollgates;
        public List<MemberBattleInfo> Top;

        public void Reset()
        {
            IsOpen = false;
            Tollgates.Clear();
            Top.Clear();
        }

        public CharpterInfo()
        {
            Tollgates = new Dictionary<int, BattleInfo>();
            Top = new List<MemberBattleInfo>();
        }
    }

    public class CorpsTollgateInfo
    {
        /// <summary>
        /// Chapters are keyed by an int, and each chapter holds its own stage dictionary.
        /// </summary>
        public Dictionary<int, CharpterInfo> m_Charpters;

        public void Reset()
        {
            // Only removes the chapter entries and does not call CharpterInfo.Reset on the removed
            // chapters.
            m_Charpters.Clear();
        }

        public CorpsTollgateInfo()
        {
            m_Charpters = new Dictionary<int, CharpterInfo>();
        }
    }

    public class CorpsInfo
    {
        public UInt64 Guid;
        public DateTime CreateTime;
        public string Name;
        public int Level;
        public int Score;
        public int Rank;
        public int Activeness;
        public string Notice;
        /// <summary>
        /// Keyed by the ulong that GetMemberInfoById looks up.
        /// </summary>
        public Dictionary<ulong, CorpsMemberInfo> Members;
        public List<CorpsClaimerInfo> Confirms;
        public CorpsTollgateInfo Battle;

        /// <summary>
        /// Returns null when no member is stored under guid, instead of throwing.
        /// </summary>
        public CorpsMemberInfo GetMemberInfoById(UInt64 guid)
        {
            CorpsMemberInfo corpsMemberInfo = null;
            Members.TryGetValue(guid, out corpsMemberInfo);
            return corpsMemberInfo;
        }

        public void Reset()
        {
            Guid = 0;
            // After a reset the creation time is the current local time, not a default value.
            CreateTime = DateTime.Now;
            Name = "";
            Level = 0;
            Score = 0;
            Rank = 0;
            Activeness = 0;
            Notice = "";
            Members.Clear();
            Confirms.Clear();
            Battle.Reset();
        }

        public CorpsInfo()
        {
            Members = new Dictionary<ulong, CorpsMemberInfo>();
            Confirms = new List<CorpsClaimerInfo>();
            Battle = new CorpsTollgateInfo();
        }
    }

    public class MorrowRewardInfo
    {
        private bool m_CanGetReward;
        private int m_ActiveRewardId;
        private int m_LeftSecond;
        private bool m_IsActive;
        private DateTime m_TimerStartTime;
        private bool m_NeedShowUI;

        /// <summary>
        /// Subtracts the whole seconds elapsed since TimerStartTime from LeftSecond, with
        /// truncation toward zero. For example, LeftSecond 600 with 90.7 seconds elapsed gives 510.
        /// The result is not clamped, so it goes negative once the countdown has passed.
        /// </summary>
        public int GetLeftSecond()
        {
            TimeSpan t = DateTime.Now - TimerStartTime;
            int ret = LeftSecond - (int) t.TotalSeconds;
            return ret;
        }

        public int ActiveRewardId
        {
            get { return m_ActiveRewardId; }
            set { m_ActiveRewardId = value; }
        }

        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
        }

        public int LeftSecond
        {
            get { return m_LeftSecond; }
            set { m_LeftSecond = value; }
        }

        public bool CanGetReward
        {
            get { return m_CanGetReward; }
            set { m_CanGetReward = value; }
        }

        public DateTime TimerStartTime
        {
            get { return m_TimerStartTime; }
            set { m_TimerStartTime = value; }
        }

        public bool NeedShowUI
        {
            get { return m_NeedShowUI; }
            set { m_NeedShowUI = value; }
        }


        public MorrowRewardInfo()
        {
            // Until TimerStartTime is set, this fixed start far in the past makes GetLeftSecond
            // subtract a very large elapsed span, so it returns a negative value for any realistic
            // LeftSecond.
            TimerStartTime = new DateTime(1970, 1, 1, 0, 0, 0);
        }
    }

    public class MpvpUserInfo
    {
        public UInt64 Guid;
        public string NickName;
        public int Level;
        public int HeroId;
        public bool IsReady;
        public MpvpUserConnectStatus ConnectStatus;
        public int LeftReviveTimes;
    }
}
