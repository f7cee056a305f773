/*
 * Keeps one shared DataDictionaryMgr2 of npc rows behind the static Instance. Load reads the
 * binary table when BinaryTable.IsValid accepts the file's absolute path, and otherwise parses the
 * text table. Rows are then counted or fetched by id.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// NPC 表
    /// </summary>
    public sealed class NpcConfigProvider
    {
        private DataDictionaryMgr2<NpcConfig> m_NpcConfigMgr = new DataDictionaryMgr2<NpcConfig>();

        public void LoadForClient()
        {
            // The client and server load the same file.
            Load("Config/NpcConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/NpcConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_NpcConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_NpcConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_NpcConfigMgr.Clear();
        }

        public DataDictionaryMgr2<NpcConfig> NpcConfigMgr
        {
            get { return m_NpcConfigMgr; }
        }

        public int GetNpcConfigCount()
        {
            return m_NpcConfigMgr.GetDataCount();
        }

        public NpcConfig GetNpcConfig(int id)
        {
            // NpcInfo.InitFromUnit accepts a null config, and in that case it skips the name,
            // model, level, attributes and skills.
            return m_NpcConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created when the type initializes; every caller shares this one manager.
        /// </summary>
        private static NpcConfigProvider s_Instance = new NpcConfigProvider();
        public static NpcConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
