/*
 * Describes one item-combining recipe, loaded either from a text table row or from a fixed-size
 * binary record that the same class can also write. Both load paths finish with CompatibleAdjust,
 * which merges the eight Grade/Num ingredient slots into a list of distinct ingredient ids with
 * summed counts and keeps the unmerged slots alongside. Later queries use these lists to match a
 * player's items, to compute how many times the recipe can run and what it consumes. GetReward
 * then makes a weighted random pick from the parallel item, count and weight lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class ItemCombineConfig : IData2
    {
        /// <summary>
        /// Each field below is filled by CollectDataFromDBC or CollectDataFromBinary, in the same
        /// order as the fields of ItemCombineRecord.
        /// </summary>
        public int m_Id;
        public string m_Describe;
        public int m_CostMoney;
        /// <summary>
        /// After CompatibleAdjust this holds the number of distinct ingredient ids, not the number
        /// of configured slots.
        /// </summary>
        public int m_GradeCount;
        public int m_Grade1;
        public int m_Num1;
        public int m_Grade2;
        public int m_Num2;
        public int m_Grade3;
        public int m_Num3;
        public int m_Grade4;
        public int m_Num4;
        public int m_Grade5;
        public int m_Num5;
        public int m_Grade6;
        public int m_Num6;
        public int m_Grade7;
        public int m_Num7;
        public int m_Grade8;
        public int m_Num8;
        /// <summary>
        /// m_ItemIdList, m_ItemNumList and m_WeightList are read by index in GetReward, so they are
        /// expected to be parallel, with the weight list at least as long as the id list.
        /// </summary>
        public List<int> m_ItemIdList;
        public List<int> m_ItemNumList;
        public List<int> m_WeightList;

        //叠加的成品道具
        public List<int> m_GradeItemIdList = new List<int>();
        public List<int> m_GradeItemCountList = new List<int>();


        /// <summary>
        /// The ingredient slots as extracted, duplicates kept, in slot order; GetGradeDict and
        /// GetRealGradeCountBuyId read these.
        /// </summary>
        public List<int> m_RealGradeItemIdList = new List<int>();
        public List<int> m_RealGradeItemCountList = new List<int>();
        /// <summary>
        /// The configured ingredient slot count from before CompatibleAdjust replaced m_GradeCount
        /// with the distinct count.
        /// </summary>
        public int m_RealGradeItemCount;

        /// <summary>
        /// Cached sum of m_WeightList; -1 means it has not been computed yet, and once set it is
        /// not recomputed.
        /// </summary>
        private int m_remmberWeitghCount = -1;
        //////////////////////////////////////////////////////////////////////////
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            m_Describe = DBCUtil.ExtractString(node, "describe", "");
            m_CostMoney = DBCUtil.ExtractNumeric<int>(node, "CostMoney", 0);
            m_GradeCount = DBCUtil.ExtractNumeric<int>(node, "GradeCount", 0);
            m_Grade1 = DBCUtil.ExtractNumeric<int>(node, "Grade1", 0);
            m_Num1 = DBCUtil.ExtractNumeric<int>(node, "Num1", 0);
            m_Grade2 = DBCUtil.ExtractNumeric<int>(node, "Grade2", 0);
            m_Num2 = DBCUtil.ExtractNumeric<int>(node, "Num2", 0);
            m_Grade3 = DBCUtil.ExtractNumeric<int>(node, "Grade3", 0);
            m_Num3 = DBCUtil.ExtractNumeric<int>(node, "Num3", 0);
            m_Grade4 = DBCUtil.ExtractNumeric<int>(node, "Grade4", 0);
            m_Num4 = DBCUtil.ExtractNumeric<int>(node, "Num4", 0);
            m_Grade5 = DBCUtil.ExtractNumeric<int>(node, "Grade5", 0);
            m_Num5 = DBCUtil.ExtractNumeric<int>(node, "Num5", 0);
            m_Grade6 = DBCUtil.ExtractNumeric<int>(node, "Grade6", 0);
            m_Num6 = DBCUtil.ExtractNumeric<int>(node, "Num6", 0);
            m_Grade7 = DBCUtil.ExtractNumeric<int>(node, "Grade7", 0);
            m_Num7 = DBCUtil.ExtractNumeric<int>(node, "Num7", 0);
            m_Grade8 = DBCUtil.ExtractNumeric<int>(node, "Grade8", 0);
            m_Num8 = DBCUtil.ExtractNumeric<int>(node, "Num8", 0);
            m_ItemIdList = DBCUtil.ExtractNumericList<int>(node, "ItemIDList", null);
            m_ItemNumList = DBCUtil.ExtractNumericList<int>(node, "ItemNumList", null);
            m_WeightList = DBCUtil.ExtractNumericList<int>(node, "WeightList", null);

            // This must run after the Grade/Num fields and m_GradeCount are read, because it
            // derives the merged lists from them and overwrites m_GradeCount.
            CompatibleAdjust();

            return true;

        }
        //////////////////////////////////////////////////////////////////////////
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record holds one int per column; each int is passed back to the table to resolve
            // the real value or list.
            ItemCombineRecord bin = GetBinData(table, index);

            m_Id = DBCUtil.ExtractInt(table, bin.Id, 0);
            m_Describe = DBCUtil.ExtractString(table, bin.Describe, "");
            m_CostMoney = DBCUtil.ExtractInt(table, bin.CostMoney, 0);
            m_GradeCount = DBCUtil.ExtractInt(table, bin.GradeCount, 0);
            m_Grade1 = DBCUtil.ExtractInt(table, bin.Grade1, 0);
            m_Num1 = DBCUtil.ExtractInt(table, bin.Num1, 0);
            m_Grade2 = DBCUtil.ExtractInt(table, bin.Grade2, 0);
            m_Num2 = DBCUtil.ExtractInt(table, bin.Num2, 0);
            m_Grade3 = DBCUtil.ExtractInt(table, bin.Grade3, 0);
            m_Num3 = DBCUtil.ExtractInt(table, bin.Num3, 0);
            m_Grade4 = DBCUtil.ExtractInt(table, bin.Grade4, 0);
            m_Num4 = DBCUtil.ExtractInt(table, bin.Num4, 0);
            m_Grade5 = DBCUtil.ExtractInt(table, bin.Grade5, 0);
            m_Num5 = DBCUtil.ExtractInt(table, bin.Num5, 0);
            m_Grade6 = DBCUtil.ExtractInt(table, bin.Grade6, 0);
            m_Num6 = DBCUtil.ExtractInt(table, bin.Num6, 0);
            m_Grade7 = DBCUtil.ExtractInt(table, bin.Grade7, 0);
            m_Num7 = DBCUtil.ExtractInt(table, bin.Num7, 0);
            m_Grade8 = DBCUtil.ExtractInt(table, bin.Grade8, 0);
            m_Num8 = DBCUtil.ExtractInt(table, bin.Num8, 0);
            m_ItemIdList = DBCUtil.ExtractIntList(table, bin.ItemIdList, null);
            m_ItemNumList = DBCUtil.ExtractIntList(table, bin.ItemNumList, null);
            m_WeightList = DBCUtil.ExtractIntList(table, bin.WeightList, null);

            CompatibleAdjust();

            return true;
        }
        //////////////////////////////////////////////////////////////////////////
        public void AddToBinary(BinaryTable table)
        {
            // Each member stores the int that DBCUtil.SetValue returns for the value; the struct
            // is then copied byte for byte into a new record.
            ItemCombineRecord bin = new ItemCombineRecord
            {
                Id = DBCUtil.SetValue<int>(table, m_Id, 0),
                Describe = DBCUtil.SetValue(table, m_Describe, ""),
                CostMoney = DBCUtil.SetValue<int>(table, m_CostMoney, 0),
                GradeCount = DBCUtil.SetValue<int>(table, m_GradeCount, 0),
                Grade1 = DBCUtil.SetValue<int>(table, m_Grade1, 0),
                Num1 = DBCUtil.SetValue<int>(table, m_Num1, 0),
                Grade2 = DBCUtil.SetValue<int>(table, m_Grade2, 0),
                Num2 = DBCUtil.SetValue<int>(table, m_Num2, 0),
                Grade3 = DBCUtil.SetValue<int>(table, m_Grade3, 0),
                Num3 = DBCUtil.SetValue<int>(table, m_Num3, 0),
                Grade4 = DBCUtil.SetValue<int>(table, m_Grade4, 0),
                Num4 = DBCUtil.SetValue<int>(table, m_Num4, 0),
                Grade5 = DBCUtil.SetValue<int>(table, m_Grade5, 0),
                Num5 = DBCUtil.SetValue<int>(table, m_Num5, 0),
                Grade6 = DBCUtil.SetValue<int>(table, m_Grade6, 0),
                Num6 = DBCUtil.SetValue<int>(table, m_Num6, 0),
                Grade7 = DBCUtil.SetValue<int>(table, m_Grade7, 0),
                Num7 = DBCUtil.SetValue<int>(table, m_Num7, 0),
                Grade8 = DBCUtil.SetValue<int>(table, m_Grade8, 0),
                Num8 = DBCUtil.SetValue<int>(table, m_Num8, 0),
                ItemIdList = DBCUtil.SetValue(table, m_ItemIdList, (int[])null),
                ItemNumList = DBCUtil.SetValue(table, m_ItemNumList, (int[])null),
                WeightList = DBCUtil.SetValue(table, m_WeightList, (int[])null),
            };
            byte[] buffer = GetBuffer(bin);
            table.Records.Add(buffer);
        }

        public int GetId()
        {
            return m_Id;
        }
        //////////////////////////////////////////////////////////////////////////
        unsafe ItemCombineRecord GetBinData(BinaryTable table, int index)
        {
            // Reinterprets the stored bytes as the struct, so the buffer must be at least
            // sizeof(ItemCombineRecord) bytes long.
            byte[] buffer = table.Records[index];

            fixed (byte* ptr = buffer)
            {
                return *((ItemCombineRecord*)ptr);
            }
        }

        unsafe static byte[] GetBuffer(ItemCombineRecord bin)
        {
            // The buffer is sized exactly to the struct, so a record written here can be read back
            // by GetBinData.
            byte[] buffer = new byte[sizeof(ItemCombineRecord)];

            fixed (byte* ptr = buffer)
            {
                ItemCombineRecord* p = (ItemCombineRecord*)ptr;
                *p = bin;
            }

            return buffer;
        }

        /// <summary>
        /// 由于道具转配方改成了一个道具对应一个配方，
        /// 因此需要对单个道具进行整理
        /// </summary>
        private void CompatibleAdjust()
        {
            // Fills the unmerged id and count lists from the eight slots, with m_GradeCount passed
            // in as the number of slots in use.
            DBCUtil.ExtractValues(m_RealGradeItemIdList, m_GradeCount, new int[]{m_Grade1, m_Grade2, m_Grade3, m_Grade4,m_Grade5,m_Grade6,m_Grade7,m_Grade8});//从配置中获取对应需要的道具Id
            DBCUtil.ExtractValues(m_RealGradeItemCountList, m_GradeCount, new int[] { m_Num1, m_Num2, m_Num3, m_Num4, m_Num5, m_Num6, m_Num7, m_Num8 });//从配置中获取对应需要的道具数量
            //去除相同的道具项，求出真实道具对应数量
            for (int i = 0; i < m_RealGradeItemIdList.Count; i++)
            {
                int realItemId = m_RealGradeItemIdList[i];
                int realItemCount = m_RealGradeItemCountList[i];
                // Sums counts per id. For example, if the unmerged ids are [5, 7, 5] with counts
                // [2, 1, 3], the merged lists become [5, 7] and [5, 1].
                if (m_GradeItemIdList.Contains(realItemId))
                {
                    int index = m_GradeItemIdList.IndexOf(realItemId);
                    m_GradeItemCountList[index] = m_GradeItemCountList[index] + realItemCount;//将要数量进行叠加
                }
                else
                {
                    m_GradeItemIdList.Add(realItemId);
                    m_GradeItemCountList.Add(realItemCount);
                }
            }

            //结果统计==合并【道具】
            m_RealGradeItemCount = m_GradeCount;//经配方合并前的实际道具数量
            // Continuing that example, m_RealGradeItemCount becomes 3 and m_GradeCount becomes 2.
            m_GradeCount = m_GradeItemIdList.Count;//合并听经配方合并后的实际道具数量
        }
        /// <summary>
        /// Returns the merged count needed for itemId, or -1 when the recipe does not use it.
        /// </summary>
        public int GetGradeCountBuyId(int itemId)
        {
            int count = -1;
            if (m_GradeItemIdList.Contains(itemId))
            {
                int index = m_GradeItemIdList.IndexOf(itemId);
                count = m_GradeItemCountList[index];
            }
            return count;
        }
        /// <summary>
        /// Returns the count of the first unmerged slot holding itemId, so a repeated id gives only
        /// part of the total; -1 when absent.
        /// </summary>
        public int GetRealGradeCountBuyId(int itemId)
        {
            int count = -1;
            if (m_RealGradeItemIdList.Contains(itemId))
            {
                int index = m_RealGradeItemIdList.IndexOf(itemId);
                count = m_RealGradeItemCountList[index];
            }
            return count;
        }
        /// <summary>
        /// Totals per id over the unmerged slots, each scaled by combineTime. With slots 5×2 and
        /// 5×3 and combineTime 4, id 5 maps to 20, which equals the merged count times combineTime.
        /// </summary>
        public Dictionary<int, int> GetGradeDict(int combineTime)
        {
            Dictionary<int, int> dict = new Dictionary<int, int>();
            for (int i = 0; i < m_RealGradeItemIdList.Count; i++)
            {
                int itemId = m_RealGradeItemIdList[i];
                if (dict.ContainsKey(itemId))
                {
                    dict[itemId] = dict[itemId] + m_RealGradeItemCountList[i] * combineTime;
                }
                else
                {
                    dict[itemId] = m_RealGradeItemCountList[i] * combineTime;
                }
            }
            return dict;
        }

        /// <summary>
        /// 最大可以合成次数
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public int GetCombineTime(Dictionary<int, int> items)
        {
            // An empty dictionary returns int.MaxValue only for a recipe with no ingredients.
            int combineTime = int.MaxValue;
            foreach (var pair in items)
            {
                int itemId = pair.Key;
                int itemCount = pair.Value;

                // An item the recipe does not use gives -1, and a zero count also fails this test;
                // either way the result is 0 and the loop stops.
                int needItemCount = GetGradeCountBuyId(itemId);
                if (needItemCount <= 0)
                {
                    combineTime = 0;
                    break;
                }

                // Integer division rounds down. With needs {5: 5, 7: 1} and items {5: 12, 7: 4},
                // this gives 2 and 4, so the minimum is 2.
                int canCreateCombineTime = itemCount / needItemCount;

                combineTime = combineTime < canCreateCombineTime ? combineTime : canCreateCombineTime;
            }
            // Every ingredient of the recipe must be present, even if all supplied items passed
            // the first loop.
            foreach (int gradeItemId in m_GradeItemIdList)
            {
                if (!items.ContainsKey(gradeItemId))
                {
                    combineTime = 0;
                    break;
                }
            }
            return combineTime;
        }

        public bool GetReward(out int itemId, out int itemCount)
        {
            // Totals the weights once, on the first call.
            if (m_remmberWeitghCount < 0)
            {
                m_remmberWeitghCount = 0;
                for (int i = 0; i < m_WeightList.Count; i++)
                {
                    m_remmberWeitghCount += m_WeightList[i];
                }
            }
            //查找目标的ID
            int allweight = Helper.Random.Next(m_remmberWeitghCount);
            // If no weight brings the remainder below zero, the first entry is used.
            int findIndex = 0;
            for (int i = 0; i < m_ItemIdList.Count; i++)
            {
                // Subtracts each weight in turn and picks the first entry that takes the roll
                // below zero. With weights [10, 30, 60] and a roll of 35: 35-10=25, then 25-30=-5,
                // so index 1 is chosen.
                allweight -= m_WeightList[i];
                if (allweight < 0)
                {
                    findIndex = i;
                    break;
                }
            }
            itemId = m_ItemIdList[findIndex];
            itemCount = m_ItemNumList[findIndex];
            return true;
        }

        /// <summary>
        /// Sequential layout with only int fields makes the byte image depend on field order, so
        /// adding, removing or reordering fields changes the binary format that GetBinData and
        /// GetBuffer read and write.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ItemCombineRecord
        {
            internal int Id;
            internal int Describe;
            internal int CostMoney;
            internal int GradeCount;
            internal int Grade1;
            internal int Num1;
            internal int Grade2;
            internal int Num2;
            internal int Grade3;
            internal int Num3;
            internal int Grade4;
            internal int Num4;
            internal int Grade5;
            internal int Num5;
            internal int Grade6;
            internal int Num6;
            internal int Grade7;
            internal int Num7;
            internal int Grade8;
            internal int Num8;
            internal int ItemIdList;
            internal int ItemNumList;
            internal int WeightList;
        }
    }
}
