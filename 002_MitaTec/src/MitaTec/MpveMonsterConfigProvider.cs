/*
 * Holds the shared manager of MpveMonsterConfig rows and loads them from Config/MpveMonsterConfig.
 * It uses the binary table when a valid one exists at the resolved path and the text table
 * otherwise. Lookups and counts go straight to that manager.
 */
namespace MitaTec
{
    public sealed class MpveMonsterConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/MpveMonsterConfig");
        }

        public void LoadForServer()
        {
            Load("Config/MpveMonsterConfig");
        }

        /// <summary>
        /// Only the validity check uses the absolute path; the manager receives the relative name,
        /// the same one for client and server.
        /// </summary>
        public void Load(string file)
        {
            string path = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(path))
            {
                m_MpveMonsterConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_MpveMonsterConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_MpveMonsterConfigMgr.Clear();
        }

        public DataDictionaryMgr2<MpveMonsterConfig> MpveMonsterConfigMgr
        {
            get
            {
                return m_MpveMonsterConfigMgr;
            }
        }

        /// <summary>
        /// 获取 MpveMonsterConfig 的数量
        /// </summary>
        public int GetMpveMonsterConfigCount()
        {
            return m_MpveMonsterConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 查询 MpveMonsterConfig
        /// </summary>
        public MpveMonsterConfig GetMpveMonsterConfig(int id)
        {
            return m_MpveMonsterConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Static instance made by the field initializer, so callers that use it share one manager.
        /// </summary>
        public static MpveMonsterConfigProvider Instance
        {
            get
            {
                return s_Instance;
            }
        }

        public MpveMonsterConfigProvider()
        {
            m_MpveMonsterConfigMgr = new DataDictionaryMgr2<MpveMonsterConfig>();
        }

        private DataDictionaryMgr2<MpveMonsterConfig> m_MpveMonsterConfigMgr;
        private static MpveMonsterConfigProvider s_Instance = new MpveMonsterConfigProvider();

    }; // MpveMonsterConfigProvider
};
