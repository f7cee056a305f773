/*
 * Holds the item table read from ItemConfig.dba and a grade index built from it, both reached
 * through the shared Instance. Load picks binary or DBC parsing and then runs AfterLoad, which
 * rebuilds the grade index, so GetItemsByGrade only sees items present at the last Load. Lookups
 * by id go straight to the table, and the id getters return fixed numbers with no table access.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class ItemConfigProvider
    {
        /// <summary>
        /// Item table keyed by item id; filled by Load and emptied by Clear.
        /// </summary>
        private DataDictionaryMgr2<ItemConfig> m_ItemConfig = new DataDictionaryMgr2<ItemConfig>();
        /// <summary>
        /// Grade to the ids of items with that grade; rebuilt by BuildGradeDict on every Load,
        /// while Clear leaves it as it is.
        /// </summary>
        private Dictionary<int, List<int>> m_GradeDict = new Dictionary<int, List<int>>();

        public void LoadForClient()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemConfig.dba");
        }

        public void LoadForServer()
        {
            Load(ResourcePath.GetServerConfigResource() + "\\ItemConfig.dba");
        }

        ///从文件加载
        public void Load(string file)
        {
            // A file that passes the binary-table check is read as records, and any other file is
            // parsed as a DBC text table from the same path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ItemConfig.CollectDataFromBinary(file);
            }
            else
            {
                m_ItemConfig.CollectDataFromDBC(file);
            }
            AfterLoad();
        }

        public void Save(string file)
        {
        }

        ///清空
        public void Clear()
        {
            m_ItemConfig.Clear();
        }

        /// <summary>
        /// Exposes the underlying table to callers that need more than a lookup by id.
        /// </summary>
        public DataDictionaryMgr2<ItemConfig> ItemConfigMgr
        {
            get { return m_ItemConfig; }
        }

        public int GetItemConfigCount()
        {
            return m_ItemConfig.GetDataCount();
        }

        public ItemConfig GetItemConfig(int id)
        {
            // IsFashion below checks this result for null before using it.
            return m_ItemConfig.GetDataById(id);
        }

        /// <summary>
        /// Created when the class is first used and shared by every caller of Instance.
        /// </summary>
        private static ItemConfigProvider _Inst = new ItemConfigProvider();

        public static ItemConfigProvider Instance
        {
            get { return _Inst; }
        }

        /// <summary>
        /// These ids are constants and are not checked against the loaded table.
        /// </summary>
        public int GetGoldId()
        {
            return 101;
        }

        public int GetDiamondId()
        {
            return 102;
        }

        public int GetExpId()
        {
            return 103;
        }

        public int GetReliveStoneId()
        {
            return 104;
        }

        public int GetSweepStageItemId()
        {
            return 105;
        }

        public int GetMonthCardId()
        {
            return 106;
        }

        public int GetStaminaId()
        {
            return 107;
        }

        public int GetExchangeCurrencyId()
        {
            return 200001;
        }

        public int GetGrowthFundId()
        {//成长基金
            return 113;
        }

        public int GetRenameCardId()
        {//改名卡
            return 114;
        }
        public int GetGoldCashId()
        {//砖石
            return 118;
        }
        public int GetVigorId()
        {//精力值
            return 111;
        }
        public int GetVitalityId()
        {//体力值
            return 112;
        }

        public bool IsFashion(int nItemID)
        {
            // An id with no config gives false rather than an error.
            ItemConfig itemCfg = m_ItemConfig.GetDataById(nItemID);
            if (itemCfg == null)
            {
                return false;
            }
            return (22 == itemCfg.m_WearParts)
                   || (21 == itemCfg.m_WearParts)
                   || (20 == itemCfg.m_WearParts);
        }

        public void BuildGradeDict()
        {
            // Emptied first so a reload keeps no ids from the previous table.
            m_GradeDict.Clear();
            MyDictionary<int, object> _data = m_ItemConfig.GetData();
            foreach (var pair in _data)
            {
                ItemConfig itemCfg = pair.Value as ItemConfig;
                if (itemCfg != null)
                {
                    if (itemCfg.m_Grade > 0) //过滤掉无品阶
                    {
                        List<int> val = null;
                        // The first item of a grade creates its list; for example, items 5 and 9
                        // with grade 3 end as 3 -> [5, 9].
                        if (!m_GradeDict.TryGetValue(itemCfg.m_Grade, out val))
                        {
                            val = new List<int>();
                            val.Add(itemCfg.m_ItemId);
                            m_GradeDict[itemCfg.m_Grade] = val;
                        }
                        else if (val != null)
                        {
                            // An id already listed for this grade is not added twice.
                            if (!val.Contains(itemCfg.m_ItemId))
                            {
                                val.Add(itemCfg.m_ItemId);
                            }
                        }
                        else
                        {
                            // A grade key holding a null list gets a new list that starts with
                            // this id.
                            val = new List<int>();
                            val.Add(itemCfg.m_ItemId);
                            m_GradeDict[itemCfg.m_Grade] = val;
                        }
                    }
                }
            }
        }

        public List<int> GetItemsByGrade(int nGradeId)
        {
            List<int> val = null;
            m_GradeDict.TryGetValue(nGradeId, out val);
            // Null when no item has this grade, which includes every grade of 0 or below, since
            // those are never indexed.
            return val;
        }
        #region IO

        private void AfterLoad()
        {
            BuildGradeDict();
        }

        #endregion
    }
}
