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
        /// Today's day (from 0) in the login activity running today by the lobby's clock, or -1
        /// when none runs.
        /// </summary>
        public int GetTodayIndex()
        {
            System.DateTime today = TimeUtility.GetLocalLobbyTime().Date;
            foreach (object data in m_WeeklyLoginConfigMgr.GetData().Values)
            {
                WeeklyLoginConfig config = data as WeeklyLoginConfig;
                if (config != null && config.StartTime.Date <= today && today <= config.EndTime.Date)
                {
                    return (today - config.StartTime.Date).Days;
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
