/*
 * Holds the first-pay reward table in one shared DataDictionaryMgr2, reached through the Instance
 * singleton. Load prefers a valid binary table at the resolved path and falls back to the text
 * table. The count and id lookups read what was loaded, and Clear empties the table. LoadForClient
 * and LoadForServer read the same file.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 首充奖励表
    /// </summary>
    public sealed class FirstPayRewardConfigProvider
    {
        private DataDictionaryMgr2<FirstPayRewardConfig> m_FirstPayRewardConfigMgr = new DataDictionaryMgr2<FirstPayRewardConfig>();

        public void LoadForClient()
        {
            Load("Config/FirstPayRewardConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/FirstPayRewardConfig.txt");
        }

        /// <summary>
        /// The binary check uses the HomePath-resolved path, but both branches pass the relative
        /// path on to the manager.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_FirstPayRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_FirstPayRewardConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_FirstPayRewardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<FirstPayRewardConfig> FirstPayRewardConfigMgr
        {
            get { return m_FirstPayRewardConfigMgr; }
        }

        public int GetFirstPayRewardConfigCount()
        {
            return m_FirstPayRewardConfigMgr.GetDataCount();
        }

        public FirstPayRewardConfig GetFirstPayRewardConfig(int id)
        {
            return m_FirstPayRewardConfigMgr.GetDataById(id);
        }

        private static FirstPayRewardConfigProvider s_Instance = new FirstPayRewardConfigProvider();
        public static FirstPayRewardConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
