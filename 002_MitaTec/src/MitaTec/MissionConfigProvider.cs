/*
 * Owns the mission table as a single shared instance. Load reads the binary form when
 * BinaryTable.IsValid accepts the file and otherwise reads it as a text table. Lookups by id and
 * counts then go to the DataDictionaryMgr2. GetDailyMissionId scans all rows for the daily type.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 任务表
    /// </summary>
    public sealed class MissionConfigProvider
    {
        private DataDictionaryMgr2<MissionConfig> m_MissionConfigMgr = new DataDictionaryMgr2<MissionConfig>();

        public void LoadForClient()
        {
            Load("Config/MissionConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/MissionConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_MissionConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_MissionConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_MissionConfigMgr.Clear();
        }

        public DataDictionaryMgr2<MissionConfig> MissionConfigMgr
        {
            get { return m_MissionConfigMgr; }
        }

        public int GetMissionConfigCount()
        {
            return m_MissionConfigMgr.GetDataCount();
        }

        public MissionConfig GetMissionConfig(int id)
        {
            return m_MissionConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 每日任务的 id，每次调用新建列表
        /// </summary>
        public List<int> GetDailyMissionId()
        {
            List<int> ret = new List<int>();
            foreach (KeyValuePair<int, object> pair in m_MissionConfigMgr.GetData())
            {
                // as skips any value that is not a MissionConfig instead of throwing, and the
                // result follows GetData's enumeration order.
                MissionConfig config = pair.Value as MissionConfig;
                if (null != config && config.MissionType == MissionConfig.c_DailyMission)
                {
                    ret.Add(config.Id);
                }
            }
            return ret;
        }

        /// <summary>
        /// The instance is created once, when the class is first used.
        /// </summary>
        private static MissionConfigProvider s_Instance = new MissionConfigProvider();
        public static MissionConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
