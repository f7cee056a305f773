/*
 * Keeps the expedition tollgate config table in one shared instance and answers lookups by id, a
 * row count, and a list of item ids found across all rows. The static instance is built on first
 * use of the class and owns a single DataDictionaryMgr2. Call LoadForClient, LoadForServer or Load
 * to fill it before any lookup returns rows, and call Clear to empty it before reloading.
 */
using System;
using System.Collections.Generic;
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionTollgateConfigProvider
    {
        public ExpeditionTollgateConfigProvider()
        {
            m_ExpeditionTollgateConfigMgr = new DataDictionaryMgr2<ExpeditionTollgateConfig>();
        }

        public void LoadForClient()
        {
            this.Load("Data/ExpeditionTollgateConfig");
        }

        public void LoadForServer()
        {
            this.Load("Data/ExpeditionTollgateConfig");
        }

        public void Load(string file)
        {
            // The absolute path is used only to test the format. When it names a valid binary
            // table, the rows are read as binary; otherwise the same relative path is parsed as
            // DBC text.
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file))){
                m_ExpeditionTollgateConfigMgr.CollectDataFromBinary(file);
            } else {
                m_ExpeditionTollgateConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ExpeditionTollgateConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ExpeditionTollgateConfig> ExpeditionTollgateConfigMgr
        {
            get { return m_ExpeditionTollgateConfigMgr; }
        }


        public int GetExpeditionTollgateConfigCount()
        {
            return m_ExpeditionTollgateConfigMgr.GetDataCount();
        }
    
        public ExpeditionTollgateConfig GetExpeditionTollgateConfig(int id)
        {
            return m_ExpeditionTollgateConfigMgr.GetDataById(id);
        }

        public static ExpeditionTollgateConfigProvider Instance
        {
            get { return s_Instance; }
        }

        // 奖励池读取（保持简单，直接扫描配置中出现过的道具ID）
        public List<int> GetPossibleAwards()
        {
            // Scans every row in dictionary order and keeps each item id in the order it is first
            // seen. Ids of zero or below are dropped, and List.Contains skips repeats, so rows
            // with items [3,0,5] and [5,7] give [3,5,7].
            List<int> list = new List<int>();
            var dict = m_ExpeditionTollgateConfigMgr.GetData();
            foreach (var kv in dict)
            {
                var cfg = kv.Value as ExpeditionTollgateConfig;
                if (cfg == null) continue;
                foreach (var id in cfg.m_ItemId)
                {
                    if (id <= 0) continue;
                    if (!list.Contains(id)) list.Add(id);
                }
            }
            return list;
        }

        private DataDictionaryMgr2<ExpeditionTollgateConfig> m_ExpeditionTollgateConfigMgr;


        private static ExpeditionTollgateConfigProvider s_Instance = new ExpeditionTollgateConfigProvider();
    }
}
