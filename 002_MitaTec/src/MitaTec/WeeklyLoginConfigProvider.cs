/*
 * Loads the seven-day login table into one DataDictionaryMgr2, shared through the singleton, and
 * answers lookups on it. Client and server load the same path. Load prefers a valid binary file
 * and falls back to the text table otherwise. GetTodayIndex turns the lobby clock into a day
 * offset within whichever configured activity is running.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 七日登录表
    /// </summary>
    public sealed class WeeklyLoginConfigProvider
    {
        private DataDictionaryMgr2<WeeklyLoginConfig> m_WeeklyLoginConfigMgr = new DataDictionaryMgr2<WeeklyLoginConfig>();

        public void LoadForClient()
        {
            Load("Config/WeeklyLoginConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/WeeklyLoginConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_WeeklyLoginConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_WeeklyLoginConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_WeeklyLoginConfigMgr.Clear();
        }

        public DataDictionaryMgr2<WeeklyLoginConfig> WeeklyLoginConfigMgr
        {
            get { return m_WeeklyLoginConfigMgr; }
        }

        public int GetWeeklyLoginConfigCount()
        {
            return m_WeeklyLoginConfigMgr.GetDataCount();
        }

        public WeeklyLoginConfig GetWeeklyLoginConfig(int id)
        {
            return m_WeeklyLoginConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 今天是当前登录活动的第几天（从0开始，与奖励列表下标一致）；没有进行中的活动时为-1。
        /// 活动从StartTime当天开始，到EndTime当天之前结束。
        /// </summary>
        public int GetTodayIndex()
        {
            DateTime now = TimeUtility.GetLocalLobbyTime();
            // Returns the first running entry in the manager's enumeration order. Entries that are
            // not WeeklyLoginConfig are skipped.
            foreach (KeyValuePair<int, object> pair in m_WeeklyLoginConfigMgr.GetData())
            {
                WeeklyLoginConfig config = pair.Value as WeeklyLoginConfig;
                if (null != config && now >= config.StartTime && now < config.EndTime)
                {
                    // Counts calendar days, not 24-hour spans. An activity that starts at 20:00 on
                    // one day gives index 1 at 09:00 the next day.
                    return (now.Date - config.StartTime.Date).Days;
                }
            }
            return -1;
        }

        private static WeeklyLoginConfigProvider s_Instance = new WeeklyLoginConfigProvider();
        public static WeeklyLoginConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
