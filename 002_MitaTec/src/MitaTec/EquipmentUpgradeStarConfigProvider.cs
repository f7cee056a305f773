/*
 * Loads star-upgrade rows into a DataDictionaryMgr2 from binary or DBC data, then builds a second
 * dictionary keyed by enhance level, wear part and link id so that GetDataByMultiCondtions needs
 * only one lookup. Load always rebuilds that dictionary after collecting, and the lookup reads
 * only that dictionary. Rows become findable by conditions only once Load has run.
 */
using System.Collections.Generic;

namespace MitaTec
{
    //配置管理器
    public sealed class EquipmentUpgradeStarConfigProvider
    {
        public void LoadForClient()
        {
            Load("ClientData/equipmentupgradestarconfig");
        }

        public void LoadForServer()
        {
            Load("ServerData/equipmentupgradestarconfig");
        }

		public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_EquipmentUpgradeStarConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_EquipmentUpgradeStarConfigMgr.CollectDataFromDBC(file);
            }
            // Runs after either collector so the condition dictionary matches the rows just
            // loaded.
            UpdatePropertiesAfterLoad();
        }

        public void Save(string file)
        {

        }

		public void Clear()
		{
			m_EquipmentUpgradeStarConfigMgr.Clear();
		}

        public DataDictionaryMgr2<EquipmentUpgradeStarConfig> EquipmentUpgradeStarConfigMgr { get { return m_EquipmentUpgradeStarConfigMgr; } }
		DataDictionaryMgr2<EquipmentUpgradeStarConfig> m_EquipmentUpgradeStarConfigMgr;
	
        /// <summary>
        /// 取得EquipmentUpgradeStarConfig配置数量
        /// </summary>
        public int GetEquipmentUpgradeStarConfigCount()
        {
            return m_EquipmentUpgradeStarConfigMgr.GetDataCount();
        }

        /// <summary>
        /// 取得EquipmentUpgradeStarConfig配置
        /// </summary>
        public EquipmentUpgradeStarConfig GetEquipmentUpgradeStarConfig(int id)
        {
            return m_EquipmentUpgradeStarConfigMgr.GetDataById(id);
        }

        public static EquipmentUpgradeStarConfigProvider Instance
        {
            get { return s_instance; }
        }

        public EquipmentUpgradeStarConfigProvider()
        {
            m_EquipmentUpgradeStarConfigMgr = new DataDictionaryMgr2<EquipmentUpgradeStarConfig>();
            m_dataDict = new Dictionary<int, EquipmentUpgradeStarConfig>();
        }

        /// <summary>
        /// 多条件查找表中第一个匹配的数据，均未匹配则返回null
        /// </summary>
        /// <param name="enhanceLv">强化等级</param>
        /// <param name="wearParts">装备部位</param>
        /// <param name="upgradeStar">升星级别</param>
        /// <returns>第一个匹配的数据</returns>
        public EquipmentUpgradeStarConfig GetDataByMultiCondtions(int enhanceLv, int wearParts, int upgradeStar)
        {
            // Packs the three conditions into one int the same way UpdatePropertiesAfterLoad does;
            // enhanceLv 3, wearParts 2 and upgradeStar 5 give 3020005. Keys stay distinct only
            // while upgradeStar is below 10000 and wearParts below 100.
            int key = enhanceLv * 1000000 + wearParts * 10000 + upgradeStar;

            EquipmentUpgradeStarConfig c;
            // TryGetValue leaves c null when no row has the key, so a miss returns null.
            m_dataDict.TryGetValue(key, out c);
            return c;
        }

        /// <summary>
        /// 数据读入后更新一些配置数据
        /// </summary>
        private void UpdatePropertiesAfterLoad()
        {
            // Clear Before Load
            m_dataDict.Clear();
            // Walks every entry of the manager; entries that are not EquipmentUpgradeStarConfig
            // become null through the as cast and are skipped.
            foreach (var item in m_EquipmentUpgradeStarConfigMgr.GetData())
            {
                var c = item.Value as EquipmentUpgradeStarConfig;
                if (c != null)
                {
                    // m_LinkId fills the slot that the lookup gives to upgradeStar, so the two
                    // formulas must change together.
                    var key = c.m_EnhanceLv * 1000000 +
                        c.m_WearParts * 10000 + c.m_LinkId;
                    // When keys duplicate, the row read first wins and later rows are ignored
                    // rather than throwing.
                    if (!m_dataDict.ContainsKey(key))
                        m_dataDict.Add(key, c);
                }
            }
        }

        Dictionary<int, EquipmentUpgradeStarConfig> m_dataDict;

        static EquipmentUpgradeStarConfigProvider s_instance = new EquipmentUpgradeStarConfigProvider();
    }
}
