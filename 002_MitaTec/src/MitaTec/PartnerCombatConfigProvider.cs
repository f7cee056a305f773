/*
 * Holds the partner combat table in a singleton and picks distinct random partner entry ids from
 * it by weight. Load fills the manager from a binary table or from DBC text. GetRandomPartners
 * draws up to m_RandomPartnerCount ids, and GetTotalWeight supplies and caches the weight sum that
 * the draws are scaled to.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class PartnerCombatConfigProvider
    {
        public void LoadForClient()
        {
            string file = "Data/Tables/PartnerCombatConfig.DBC";
            Load(file);
        }

        public void LoadForServer()
        {
            string file = "Data/Tables/PartnerCombatConfig.DBC";
            Load(file);
        }

        public void Load(string file)
        { 
            // 若二进制表格存在，则直接读取
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_PartnerCombatConfigMgr.CollectDataFromBinary(file);
                return;
            }

            this.m_PartnerCombatConfigMgr.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_PartnerCombatConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PartnerCombatConfig> PartnerCombatConfigMgr { get { return this.m_PartnerCombatConfigMgr; } }
        public int GetPartnerCombatConfigCount() { return this.m_PartnerCombatConfigMgr.GetDataCount();}
        public PartnerCombatConfig GetPartnerCombatConfig(int id) { return this.m_PartnerCombatConfigMgr.GetDataById(id); }
        public static PartnerCombatConfigProvider Instance { get { return s_Instance; } }

        public List<int> GetRandomPartners()
        {
            var result = new List<int>();

            // With fewer than three loaded entries nothing is drawn, and the list comes back
            // empty.
            if (this.m_PartnerCombatConfigMgr.GetDataCount() < 3)
            {
                return result;
            }

            while (result.Count < this.m_RandomPartnerCount)
            {
                // Walks the entries in the order GetData yields them, subtracting weights until
                // the remainder drops to 0 or below. With weights 5, 3, 2 and a draw of 6, 6-5=1
                // stays positive and 1-3=-2 selects the second entry.
                var random = Helper.Random.Next(this.GetTotalWeight());
                foreach (KeyValuePair<int, object> item in this.m_PartnerCombatConfigMgr.GetData())
                {
                    var config = item.Value as PartnerCombatConfig;
                    if (config == null)
                    {
                        continue;
                    }

                    random = random - config.Weight;
                    // An id that has already been chosen is skipped and the walk continues, so the
                    // next unchosen entry is taken; a draw of 0 selects the first entry.
                    if (random <= 0 && !result.Contains(config.Id))
                    {
                        result.Add(config.Id);
                        break;
                    }
                }
            }
            return result;
        }

        private int GetTotalWeight()
        {
            // The sum is kept in m_TotalWeight and is recounted only while it is zero or less.
            if (this.m_TotalWeight <= 0)
            {
                foreach (KeyValuePair<int, object> item in this.m_PartnerCombatConfigMgr.GetData())
                {
                    var config = item.Value as PartnerCombatConfig;
                    if (config == null)
                    {
                        continue;
                    }

                    this.m_TotalWeight += config.Weight;
                }
            }

            return this.m_TotalWeight;
        }

        public PartnerCombatConfigProvider()
        {
            this.m_PartnerCombatConfigMgr = new DataDictionaryMgr2<PartnerCombatConfig>();
            // Three ids per draw, matching the minimum entry count checked in GetRandomPartners.
            this.m_RandomPartnerCount = 3;
        }


        private DataDictionaryMgr2<PartnerCombatConfig> m_PartnerCombatConfigMgr;
        private int m_TotalWeight = 0;
        private int m_RandomPartnerCount = 0;

        private static PartnerCombatConfigProvider s_Instance = new PartnerCombatConfigProvider();
    }
}
