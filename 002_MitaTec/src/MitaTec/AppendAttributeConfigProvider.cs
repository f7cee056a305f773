/*
 * Holds one eagerly created, process-wide AppendAttributeConfig table behind Instance. Callers run
 * Load before asking for the count or looking up an id, either directly or through LoadForClient
 * or LoadForServer, which both read the same path. Clear empties the shared manager, so a later
 * Load starts from an empty table.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 附加属性表
    /// </summary>
    public sealed class AppendAttributeConfigProvider
    {
        /// <summary>
        /// Owned by this provider and returned as is by the AppendAttributeConfigMgr property, so
        /// outside code works on this same instance.
        /// </summary>
        private DataDictionaryMgr2<AppendAttributeConfig> m_AppendAttributeConfigMgr = new DataDictionaryMgr2<AppendAttributeConfig>();

        public void LoadForClient()
        {
            Load("Config/AppendAttributeConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/AppendAttributeConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // Only the validity check uses the absolute path; the manager gets the relative
                // file. A valid binary table wins, and otherwise the text table is parsed.
                m_AppendAttributeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_AppendAttributeConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_AppendAttributeConfigMgr.Clear();
        }

        public DataDictionaryMgr2<AppendAttributeConfig> AppendAttributeConfigMgr
        {
            get { return m_AppendAttributeConfigMgr; }
        }

        public int GetAppendAttributeConfigCount()
        {
            return m_AppendAttributeConfigMgr.GetDataCount();
        }

        public AppendAttributeConfig GetAppendAttributeConfig(int id)
        {
            return m_AppendAttributeConfigMgr.GetDataById(id);
        }

        private static AppendAttributeConfigProvider s_Instance = new AppendAttributeConfigProvider();
        public static AppendAttributeConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
