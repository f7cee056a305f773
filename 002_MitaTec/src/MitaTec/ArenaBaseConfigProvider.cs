/*
 * Exposes one eagerly created ArenaBaseConfig table through Instance. Load fills the shared
 * manager from the binary file when one is valid, and otherwise from the text table. Count and id
 * lookups read that same manager.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 竞技场基础配置表
    /// </summary>
    public sealed class ArenaBaseConfigProvider
    {
        private DataDictionaryMgr2<ArenaBaseConfig> m_ArenaBaseConfigMgr = new DataDictionaryMgr2<ArenaBaseConfig>();

        public void LoadForClient()
        {
            Load("Config/ArenaBaseConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/ArenaBaseConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The absolute path is only used for the validity test; the manager receives the
                // relative path.
                m_ArenaBaseConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ArenaBaseConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ArenaBaseConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ArenaBaseConfig> ArenaBaseConfigMgr
        {
            get { return m_ArenaBaseConfigMgr; }
        }

        public int GetArenaBaseConfigCount()
        {
            return m_ArenaBaseConfigMgr.GetDataCount();
        }

        public ArenaBaseConfig GetArenaBaseConfig(int id)
        {
            // ArenaStateInfo.Init asks for id 1, so the table needs a row with that Id.
            return m_ArenaBaseConfigMgr.GetDataById(id);
        }

        private static ArenaBaseConfigProvider s_Instance = new ArenaBaseConfigProvider();
        public static ArenaBaseConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
