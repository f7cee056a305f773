/*
 * Keeps growth fund rows in a dictionary keyed by id, plus a list ordered by required player
 * level. Each Load fills the dictionary from a binary table if one is valid, or else from DBC,
 * then rebuilds the list. The rebuild also writes LevelIndex onto each config, and the list and
 * dictionary share the same objects. GetConfigByLevelIndex searches the list, while
 * GetLevelFundConfig scans the dictionary directly for the highest requirement that a given level
 * meets. A shared instance is reached through Instance.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class GrowthFundConfigProvider
    {

        private static GrowthFundConfigProvider instance = new GrowthFundConfigProvider();

        private DataDictionaryMgr2<GrowthFundConfig> m_DataManager;
        /// <summary>
        /// Holds the same objects as the dictionary. Only Load rebuilds it.
        /// </summary>
        private List<GrowthFundConfig> m_SortedConfig;

        public GrowthFundConfigProvider()
        {
            m_DataManager = new DataDictionaryMgr2<GrowthFundConfig>();
            m_SortedConfig = new List<GrowthFundConfig>();
        }

        public void LoadForClient()
        {
            Load(StringDefine.UGE_GameClient_Config_GrowthFund_Dir);
        }

        public void LoadForServer()
        {
            Load(StringDefine.UGE_GameServer_Config_GrowthFund_Dir);
        }

        public void Load(string file)  
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataManager.CollectDataFromBinary(file);
            }
            else
            {
                m_DataManager.CollectDataFromDBC(file);
            }

            // Runs after collecting so that the list and each LevelIndex match the rows just
            // loaded.
            SortByNeedPlayerLv();
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Only the dictionary is emptied. The sorted list keeps its rows until a later Load
        /// rebuilds it.
        /// </summary>
        public void Clear()
        {
            m_DataManager.Clear();
        }

        public DataDictionaryMgr2<GrowthFundConfig> GrowthFundConfigMgr
        {
            get { return m_DataManager; }
        }


        public int GetGrowthFundConfigCount()
        {
            return m_DataManager.GetDataCount();
        }

        public GrowthFundConfig GetGrowthFundConfig(int id)
        {
            return m_DataManager.GetDataById(id);
        }

        public static GrowthFundConfigProvider Instance
        {
            get { return GrowthFundConfigProvider.instance; }
        }

        // 转换为有序等级列表
        private void SortByNeedPlayerLv()
        {
            m_SortedConfig.Clear();
            foreach (var pair in m_DataManager.GetData())
            {
                GrowthFundConfig config = pair.Value as GrowthFundConfig;
                if (config != null)
                {
                    m_SortedConfig.Add(config);
                }
            }

            // Orders rows by RequirePlayerLv, ascending. List.Sort is not stable, so rows with the
            // same requirement may come out in any order, and so may their LevelIndex numbers.
            m_SortedConfig.Sort(delegate(GrowthFundConfig a, GrowthFundConfig b)
            {
                if (a.RequirePlayerLv > b.RequirePlayerLv)
                {
                    return 1;
                }

                if (a.RequirePlayerLv == b.RequirePlayerLv)
                {
                    return 0;
                }

                return -1;
            });

            // Only rows with a positive requirement are numbered, starting from 1. For example,
            // requirements 0, 10, 10 and 20 get LevelIndex 0, 1, 2 and 3. Rows at 0 or below sort
            // first and all get 0.
            int index = 0;
            for (int i = 0; i < m_SortedConfig.Count; i++)
            {
                if (m_SortedConfig[i].RequirePlayerLv > 0)
                {
                    ++index;
                    m_SortedConfig[i].LevelIndex = index;
                }
                else
                {
                    m_SortedConfig[i].LevelIndex = 0;
                }
            }
        }

        public List<GrowthFundConfig> GetSortedConfig()
        {
            // Returns the live list rather than a copy, so a caller that changes it also changes
            // what this provider returns.
            return m_SortedConfig;
        }

        public GrowthFundConfig GetConfigByLevelIndex(int levelIndex)
        {
            // A linear scan that returns the first match. For levelIndex 0 there may be several
            // matches, and the earliest in sorted order wins.
            for (int i = 0; i < m_SortedConfig.Count; ++i)
            {
                if (m_SortedConfig[i].LevelIndex == levelIndex)
                {
                    return m_SortedConfig[i];
                }
            }
            return null;
        }

        public GrowthFundConfig GetLevelFundConfig(int level)
        {
            GrowthFundConfig levelFundConfig = null;
            // Example: with requirements 0, 10 and 20, level 15 picks the row at 10. A level below
            // every requirement returns null. Because the check uses a strict greater-than, on
            // equal requirements the row met first in the dictionary's enumeration is kept.
            foreach (var pair in m_DataManager.GetData())
            {
                GrowthFundConfig config = pair.Value as GrowthFundConfig;
                if (config != null && level >= config.RequirePlayerLv)
                {
                    if (levelFundConfig == null || config.RequirePlayerLv > levelFundConfig.RequirePlayerLv)
                    {
                        levelFundConfig = config;
                    }
                }
            }
            return levelFundConfig;
        }

    }
}
