/*
 * Holds the fighting-score rank table in one shared DataDictionaryMgr2, reached through the
 * Instance singleton. Load fills the table from a binary table when one is valid at the resolved
 * path, and from the text table otherwise. The count and id lookups then read whatever was loaded.
 * Clear empties the table, and LoadForClient and LoadForServer both read the same file, so client
 * and server see the same rows.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 战力排行表
    /// </summary>
    public sealed class FightingScoreRankConfigProvider
    {
        private DataDictionaryMgr2<FightingScoreRankConfig> m_FightingScoreRankConfigMgr = new DataDictionaryMgr2<FightingScoreRankConfig>();

        public void LoadForClient()
        {
            Load("Config/FightingScoreRankConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/FightingScoreRankConfig.txt");
        }

        /// <summary>
        /// The validity check uses the absolute path from HomePath, while the manager gets the
        /// relative path as passed in, in either branch.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_FightingScoreRankConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_FightingScoreRankConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_FightingScoreRankConfigMgr.Clear();
        }

        public DataDictionaryMgr2<FightingScoreRankConfig> FightingScoreRankConfigMgr
        {
            get { return m_FightingScoreRankConfigMgr; }
        }

        public int GetFightingScoreRankConfigCount()
        {
            return m_FightingScoreRankConfigMgr.GetDataCount();
        }

        public FightingScoreRankConfig GetFightingScoreRankConfig(int id)
        {
            return m_FightingScoreRankConfigMgr.GetDataById(id);
        }

        private static FightingScoreRankConfigProvider s_Instance = new FightingScoreRankConfigProvider();
        public static FightingScoreRankConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
