/*
 * Holds the single shared list of ItemCombineConfig recipes and finds the recipe that matches a
 * set of supplied items. Loading prefers the binary table when one is valid at the resolved path
 * and otherwise falls back to the text table. CanCombine checks the recipes in list order and
 * returns the first one whose distinct ingredient count and ingredient amounts fit the input,
 * together with how many times it can be combined.
 */
#region

using System.Collections.Generic;

#endregion

namespace MitaTec
{
    public sealed class ItemCombineConfigProvider
    {
        public void LoadForClient()
        {
            Load("data/Config/ItemCombineConfig");
        }

        public void LoadForServer()
        {
            Load("data/Config/ItemCombineConfig");
        }

        public void Load(string file)
        {
            string absfile = HomePath.GetAbsolutePath(file);

            // The validity check uses the absolute path, but the relative path is what is passed
            // on to the data manager.
            if (BinaryTable.IsValid(absfile))
            {
                m_data.CollectDataFromBinary(file);
            }
            else
            {
                m_data.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_data.Clear();
        }

        public DataListMgr2<ItemCombineConfig> ItemCombineConfigMgr
        {
            get { return m_data; }
        }
        public int GetItemCombineConfigCount()
        {
            return m_data.GetDataCount();
        }

        // instance ============================================================

        public static ItemCombineConfigProvider Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// 是否能进行合成
        /// </summary>
        /// <param name="items"></param>
        /// <param name="itemCount"></param>
        /// <returns></returns>
        public bool CanCombine(Dictionary<int, int> items, int itemCount, out ItemCombineConfig resultConfig, out int combineCount)
        {
            bool canCombine = false;
            resultConfig = null;
            combineCount = 0;
            List<ItemCombineConfig> configs = m_data.GetData();//获取所有可能配方
            for (int i = 0; i < configs.Count; i++)
            {
                ItemCombineConfig config = configs[i];
                // m_GradeCount is the merged distinct count here, so a recipe with repeated slots
                // still matches by its number of distinct ids.
                if (config.m_GradeCount != itemCount)
                    continue;
                bool isEqual = true;
                // Each supplied id must belong to the recipe and cover the merged amount it needs.
                // When itemCount equals items.Count, passing this loop means the supplied ids are
                // exactly the recipe's ids.
                foreach (var pair in items)
                {
                    if (!config.m_GradeItemIdList.Contains(pair.Key))  //不存在
                    {
                        isEqual = false;
                        break;
                    }
                    if (pair.Value < config.GetGradeCountBuyId(pair.Key)) //数量
                    {
                        isEqual = false;
                        break;
                    }
                }
                if (isEqual)
                {
                    canCombine = true;
                    // The first matching recipe wins, and the number of times is taken from it
                    // alone.
                    combineCount = config.GetCombineTime(items);
                    resultConfig = config;
                    break;
                }
            }
            return canCombine;
        }
        public bool CanCombine(Dictionary<int, int> items, out ItemCombineConfig resultConfig, out int combineCount)
        {
            // Uses the number of distinct supplied ids, so only recipes with that many distinct
            // ingredients are considered.
            int itemCount = items.Count;
            return CanCombine(items, itemCount, out resultConfig, out combineCount);
        }

        // construction --------------------------------------------------------

        public ItemCombineConfigProvider()
        {
            m_data = new DataListMgr2<ItemCombineConfig>();
        }

        // data members --------------------------------------------------------

        private static ItemCombineConfigProvider s_instance = new ItemCombineConfigProvider();
        private DataListMgr2<ItemCombineConfig> m_data;
    }
}
