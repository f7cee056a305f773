/*
 * Holds the weekly corps battle schedule in a shared singleton and answers time questions against
 * it. Load fills the list manager from a binary table when the file at the absolute home path
 * passes BinaryTable.IsValid, and from a DBC table otherwise. The query methods then read that
 * list. Every query places each row's day, hour and minute in the week that contains the given
 * time, using GetDate, whose weeks run Sunday to Saturday. Prepare windows and battle windows are
 * checked separately, and GetState combines the two checks, giving the battle window priority.
 */
using System;

namespace MitaTec
{
    public sealed class CorpsBattleConfigProvider
    {
        public void LoadForClient()
        {
            // Client and server load the same file path.
            Load("Config/CorpsBattle.bin");
        }

        public void LoadForServer()
        {
            Load("Config/CorpsBattle.bin");
        }

        public void Load(string file)
        {
            // IsValid is given the absolute path, while the manager receives the path exactly as
            // passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mCorpsBattleConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                mCorpsBattleConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            mCorpsBattleConfigMgr.Clear();
        }

        public DataListMgr2<CorpsBattleConfig> CorpsBattleConfigMgr
        {
            get
            {
                return mCorpsBattleConfigMgr;
            }
        }

        public int GetCorpsBattleConfigCount()
        {
            return mCorpsBattleConfigMgr.GetDataCount();
        }

        /// <summary>
        /// A single instance is created when the type is initialized and is shared by all callers.
        /// </summary>
        public static CorpsBattleConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        // 获取下一次需要报名的时间
        public bool NextPrepareTime(DateTime time, out DateTime startTime, out DateTime endTime)
        {
            // Returns false with both outputs left equal to time when no row qualifies, which
            // includes an empty table. Rows are tried in list order and the first whose start is
            // after time wins, which is not necessarily the earliest start.
            bool ret = false;
            startTime = time;
            endTime = time;
            var cfgs = mCorpsBattleConfigMgr.GetData();
            for (int i = 0; i < cfgs.Count; ++i)
            {
                CorpsBattleConfig cfg = cfgs[i];
                // Taking the day value modulo 7 makes 7 wrap to 0, so both 0 and 7 mean Sunday.
                DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_PrepareStartDay % 7), cfg.m_PrepareStartHour, cfg.m_PrepareStartMinute,0);
                DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_PrepareEndDay % 7), cfg.m_PrepareEndHour, cfg.m_PrepareEndMinute,0);
                // The start must be strictly after time, so a start equal to time is not taken.
                if (tempStart > time)
                {
                    startTime = tempStart;
                    endTime = tempEnd;
                    ret = true;
                    break;
                }
            }
            if (!ret)
            {
                // The second pass retries each row one week later. Example: with one row starting
                // Monday 20:00 and time on Tuesday at 10:00, this week's Monday fails the first
                // pass and next Monday 20:00 is returned here.
                for (int i = 0; i < cfgs.Count; ++i)
                {
                    CorpsBattleConfig cfg = cfgs[i];
                    DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_PrepareStartDay % 7), cfg.m_PrepareStartHour, cfg.m_PrepareStartMinute,0);
                    DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_PrepareEndDay % 7), cfg.m_PrepareEndHour, cfg.m_PrepareEndMinute, 0);
                    tempStart = tempStart.AddDays(7);
                    tempEnd = tempEnd.AddDays(7);
                    if (tempStart > time)
                    {
                        startTime = tempStart;
                        endTime = tempEnd;
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        // 是否在报名时间
        public bool IsInPrepareTime(DateTime time)
        {
            // True if time falls inside any row's prepare window, start inclusive and end
            // exclusive, with both ends placed in the current Sunday-to-Saturday week.
            var cfgs = mCorpsBattleConfigMgr.GetData();
            for (int i = 0; i < cfgs.Count; ++i)
            {
                CorpsBattleConfig cfg = cfgs[i];
                DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_PrepareStartDay % 7), cfg.m_PrepareStartHour, cfg.m_PrepareStartMinute,0);
                DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_PrepareEndDay % 7), cfg.m_PrepareEndHour, cfg.m_PrepareEndMinute,0);
                if (time >= tempStart && time < tempEnd)
                {
                    return true;
                }
            }
            return false;
        }

        // 本场战斗的结束时间
        public DateTime ThisBattleEndTime(DateTime time)
        {
            // Falls back to the input time when no row's battle window strictly contains it. Both
            // bounds are exclusive here, unlike IsInBattleTime, where the start is inclusive.
            DateTime endTime = time;
            var cfgs = mCorpsBattleConfigMgr.GetData();
            for (int i = 0; i < cfgs.Count; ++i)
            {
                CorpsBattleConfig cfg = cfgs[i];
                DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_BattleStartDay % 7), cfg.m_BattleStartHour, cfg.m_BattleStartMinute, 0);
                DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_BattleEndDay % 7), cfg.m_BattleEndHour, cfg.m_BattleEndMinute, 0);
                if (tempStart < time && tempEnd > time)
                {
                    endTime = tempEnd;
                    break;
                }
            }
            return endTime;
        }

        // 获取下一场战斗时间
        public bool NextBattleTime(DateTime time, out DateTime startTime, out DateTime endTime)
        {
            // Same two-pass search as NextPrepareTime, using the battle start and end columns.
            bool ret = false;
            startTime = time;
            endTime = time;
            var cfgs = mCorpsBattleConfigMgr.GetData();
            for (int i = 0; i < cfgs.Count; ++i)
            {
                CorpsBattleConfig cfg = cfgs[i];
                DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_BattleStartDay % 7), cfg.m_BattleStartHour, cfg.m_BattleStartMinute,0);
                DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_BattleEndDay % 7), cfg.m_BattleEndHour, cfg.m_BattleEndMinute, 0);
                if (tempStart > time)
                {
                    startTime = tempStart;
                    endTime = tempEnd;
                    ret = true;
                    break;
                }
            }

            if (!ret)
            {
                for (int i = 0; i < cfgs.Count; ++i)
                {
                    CorpsBattleConfig cfg = cfgs[i];
                    DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_BattleStartDay % 7), cfg.m_BattleStartHour, cfg.m_BattleStartMinute, 0);
                    DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_BattleEndDay % 7), cfg.m_BattleEndHour, cfg.m_BattleEndMinute, 0);
                    // Shifts both ends a full week so that a start earlier in the current week
                    // becomes next week's start.
                    tempStart = tempStart.AddDays(7);
                    tempEnd = tempEnd.AddDays(7);
                    if (tempStart > time)
                    {
                        startTime = tempStart;
                        endTime = tempEnd;
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        // 是否在战斗时间内
        public bool IsInBattleTime(DateTime time)
        {
            var cfgs = mCorpsBattleConfigMgr.GetData();
            for (int i = 0; i < cfgs.Count; ++i)
            {
                CorpsBattleConfig cfg = cfgs[i];
                DateTime tempStart = GetDate(time, (DayOfWeek)(cfg.m_BattleStartDay % 7), cfg.m_BattleStartHour, cfg.m_BattleStartMinute, 0);
                DateTime tempEnd = GetDate(time, (DayOfWeek)(cfg.m_BattleEndDay % 7), cfg.m_BattleEndHour,cfg.m_BattleEndMinute,0);
                // Start is inclusive and end exclusive, so time equal to a battle's end no longer
                // counts as fighting.
                if (time >= tempStart && time < tempEnd)
                {
                    return true;
                }
            }
            return false;
        }

        // 返回军团战的状态
        public CorpsBattleState GetState(DateTime date)
        {
            // Battle is checked first, so a time inside both windows reports Fighting, and Over
            // covers every time outside both.
            if (IsInBattleTime(date))
            {
                return CorpsBattleState.Fighting;
            }
            else if (IsInPrepareTime(date))
            {
                return CorpsBattleState.Prepare;
            }
            else
            {
                return CorpsBattleState.Over;
            }
        }

        /// <summary>
        /// Moves a by the difference in day-of-week, then replaces the time of day with h:m:s.
        /// Seconds and milliseconds of a are dropped. Example: a is Wednesday 15:30 (value 3) and b
        /// is Monday (value 1), so AddDays(-2) gives Monday and the hour is then set. With b as
        /// Saturday (value 6) it is AddDays(3). AddDays carries the date across month and year
        /// boundaries.
        /// </summary>
        DateTime GetDate(DateTime a, DayOfWeek b, int h,int m, int s)
        {
            DateTime retValue = a.AddDays((int)b - (int)(a.DayOfWeek));
            return new DateTime(retValue.Year, retValue.Month, retValue.Day, h, m, s);
        }
        // 军团战分组
        DataListMgr2<CorpsBattleConfig> mCorpsBattleConfigMgr = new DataListMgr2<CorpsBattleConfig>();

        static CorpsBattleConfigProvider mInstance = new CorpsBattleConfigProvider();
    }
}
