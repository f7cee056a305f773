/*
 * Keeps one shared set of guide-config rows keyed by id and loads it from a binary table when
 * BinaryTable.IsValid accepts the file's absolute path, or from the DBC text file otherwise. There
 * is only a client entry point, and lookups go by id through GetSystemGuideConfig.
 */
namespace MitaTec
{
    public sealed class SystemGuideConfigProvider
    {
        private DataDictionaryMgr2<SystemGuideConfig> m_SystemGuideConfigMgr;

        private static SystemGuideConfigProvider m_Instance = new SystemGuideConfigProvider();
        #region 属性

        #endregion
        public void LoadForClient()
        {
            Load(MitaTec.AppConfig.SystemGuideConfigFile);
        }

        public void Load(string file)
        {
            // The check resolves the absolute path, while the manager is handed the file name
            // unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SystemGuideConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SystemGuideConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_SystemGuideConfigMgr.Clear();
        }

        public DataDictionaryMgr2<SystemGuideConfig> SystemGuideConfigMgr
        {
            get { return m_SystemGuideConfigMgr; }
        }

        public int GetSystemGuideConfigCount()
        {
            return m_SystemGuideConfigMgr.GetDataCount();
        }

        public SystemGuideConfig GetSystemGuideConfig(int id)
        {
            return m_SystemGuideConfigMgr.GetDataById(id);
        }

        public static SystemGuideConfigProvider Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Public, so any instance beyond Instance gets its own empty manager.
        /// </summary>
        public SystemGuideConfigProvider()
        {
            m_SystemGuideConfigMgr = new DataDictionaryMgr2<SystemGuideConfig>();
        }
    }
}
