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

        private static WeeklyLoginConfigProvider s_Instance = new WeeklyLoginConfigProvider();
        public static WeeklyLoginConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
