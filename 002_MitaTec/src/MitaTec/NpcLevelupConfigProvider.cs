/*
 * Owns one keyed store of NpcLevelupConfig rows, shared through the static Instance, and fills it
 * from a table file. Load checks whether a valid binary table exists at the file's absolute path
 * and otherwise parses the text table. Client and server load the same path, and the count and id
 * lookups go straight to the store.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// NPC 升级表
    /// </summary>
    public sealed class NpcLevelupConfigProvider
    {
        private DataDictionaryMgr2<NpcLevelupConfig> m_NpcLevelupConfigMgr = new DataDictionaryMgr2<NpcLevelupConfig>();

        public void LoadForClient()
        {
            Load("Config/NpcLevelupConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/NpcLevelupConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The manager receives the relative path; only the validity check uses the
                // absolute one.
                m_NpcLevelupConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_NpcLevelupConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_NpcLevelupConfigMgr.Clear();
        }

        public DataDictionaryMgr2<NpcLevelupConfig> NpcLevelupConfigMgr
        {
            get { return m_NpcLevelupConfigMgr; }
        }

        public int GetNpcLevelupConfigCount()
        {
            return m_NpcLevelupConfigMgr.GetDataCount();
        }

        public NpcLevelupConfig GetNpcLevelupConfig(int id)
        {
            return m_NpcLevelupConfigMgr.GetDataById(id);
        }

        private static NpcLevelupConfigProvider s_Instance = new NpcLevelupConfigProvider();
        public static NpcLevelupConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
