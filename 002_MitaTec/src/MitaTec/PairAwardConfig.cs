/*
 * Holds one paired-award row: money and gold settings plus up to two item drops, each with an id,
 * a base probability and a score factor. The row is loaded from a DBC row or a binary record, and
 * InitData then gathers the item slots into lists. InitData also wraps the instance in a
 * PairAwardConfigAdapter stored as m_AwardConfig, through which callers reach the item-id list,
 * the score-scaled item counts and the weighted drop-bag draw. The drop-bag draw reads bag lists
 * and per-bag counts from fields, gets each candidate's weight, hero item ids and count from
 * AwardItemConfigProvider, and takes its draws from Helper.Random.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class PairAwardConfig : IData2
    {
        #region Auto-Filled Block
#pragma warning disable 0169
#pragma warning disable 0649
        /// <summary>
        /// Read from the column "Id", while every other field here is read from a column of its own
        /// name.
        /// </summary>
        public int m_Id;
        public int m_AwardId;
        public int m_Difficulty;
        public int m_Describe;
        public int m_DropOutMoney;
        public int m_MoneyProbality;
        public int m_MoneyFactor;
        public int m_DropOutGold;
        public int m_GoldProbality;
        public int m_GoldFactor;
        /// <summary>
        /// Used as the count when InitData builds m_ItemId, m_ItemProbality and m_ItemFactor from
        /// the two numbered slots. GetItemCountList also loops this many times.
        /// </summary>
        public int m_DropOutItemNum;
        public int m_DropOutItemId_1;
        public float m_ItemProbality_1;
        public float m_ItemFactor_1;
        public int m_DropOutItemId_2;
        public float m_ItemProbality_2;
        public float m_ItemFactor_2;

        /// <summary>
        /// Replaced by a new adapter on each load. The adapter reads through to this instance, so
        /// later changes to the fields show through it.
        /// </summary>
        public BaseAwardConfig m_AwardConfig;
        /// <summary>
        /// GetDropBagItem loops over this many bags, so m_DropBagList and m_DropCountList must hold
        /// at least this many entries.
        /// </summary>
        public int m_DropBagCount;
        public List<int> m_DropCountList;
        /// <summary>
        /// Each inner list holds award-item ids that AwardItemConfigProvider resolves, and
        /// m_DropCountList[i] is how many draws bag i gets.
        /// </summary>
        public List<List<int>> m_DropBagList;
        public List<int> m_ItemId;
        public List<int> m_ItemCount;
        public List<float> m_ItemProbality;
        public List<float> m_ItemFactor;
        /// <summary>
        /// Int columns default to 0 and float columns to 0.0f. InitData runs last because it reads
        /// the slot fields.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_AwardId = DBCUtil.ExtractNumeric<int>(node, "m_AwardId", 0);
            m_Difficulty = DBCUtil.ExtractNumeric<int>(node, "m_Difficulty", 0);
            m_Describe = DBCUtil.ExtractNumeric<int>(node, "m_Describe", 0);
            m_DropOutMoney = DBCUtil.ExtractNumeric<int>(node, "m_DropOutMoney", 0);
            m_MoneyProbality = DBCUtil.ExtractNumeric<int>(node, "m_MoneyProbality", 0);
            m_MoneyFactor = DBCUtil.ExtractNumeric<int>(node, "m_MoneyFactor", 0);
            m_DropOutGold = DBCUtil.ExtractNumeric<int>(node, "m_DropOutGold", 0);
            m_GoldProbality = DBCUtil.ExtractNumeric<int>(node, "m_GoldProbality", 0);
            m_GoldFactor = DBCUtil.ExtractNumeric<int>(node, "m_GoldFactor", 0);
            m_DropOutItemNum = DBCUtil.ExtractNumeric<int>(node, "m_DropOutItemNum", 0);
            m_DropOutItemId_1 = DBCUtil.ExtractNumeric<int>(node, "m_DropOutItemId_1", 0);
            m_ItemProbality_1 = DBCUtil.ExtractNumeric<float>(node, "m_ItemProbality_1", 0.0f);
            m_ItemFactor_1 = DBCUtil.ExtractNumeric<float>(node, "m_ItemFactor_1", 0.0f);
            m_DropOutItemId_2 = DBCUtil.ExtractNumeric<int>(node, "m_DropOutItemId_2", 0);
            m_ItemProbality_2 = DBCUtil.ExtractNumeric<float>(node, "m_ItemProbality_2", 0.0f);
            m_ItemFactor_2 = DBCUtil.ExtractNumeric<float>(node, "m_ItemFactor_2", 0.0f);
            InitData();
            return true;
        }
        
        /// <summary>
        /// Rebuilds the same fields from a binary record, using ExtractFloat for the four float
        /// fields so each one matches its type in PairAwardRecord.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PairAwardRecord bindata = ReadData(table, index);
            m_Id = DBCUtil.ExtractInt(table, bindata.Id, 0);
            m_AwardId = DBCUtil.ExtractInt(table, bindata.AwardId, 0);
            m_Difficulty = DBCUtil.ExtractInt(table, bindata.Difficulty, 0);
            m_Describe = DBCUtil.ExtractInt(table, bindata.Describe, 0);
            m_DropOutMoney = DBCUtil.ExtractInt(table, bindata.DropOutMoney, 0);
            m_MoneyProbality = DBCUtil.ExtractInt(table, bindata.MoneyProbality, 0);
            m_MoneyFactor = DBCUtil.ExtractInt(table, bindata.MoneyFactor, 0);
            m_DropOutGold = DBCUtil.ExtractInt(table, bindata.DropOutGold, 0);
            m_GoldProbality = DBCUtil.ExtractInt(table, bindata.GoldProbality, 0);
            m_GoldFactor = DBCUtil.ExtractInt(table, bindata.GoldFactor, 0);
            m_DropOutItemNum = DBCUtil.ExtractInt(table, bindata.DropOutItemNum, 0);
            m_DropOutItemId_1 = DBCUtil.ExtractInt(table, bindata.DropOutItemId1, 0);
            m_ItemProbality_1 = DBCUtil.ExtractFloat(table, bindata.ItemProbality1, 0.0f);
            m_ItemFactor_1 = DBCUtil.ExtractFloat(table, bindata.ItemFactor1, 0.0f);
            m_DropOutItemId_2 = DBCUtil.ExtractInt(table, bindata.DropOutItemId2, 0);
            m_ItemProbality_2 = DBCUtil.ExtractFloat(table, bindata.ItemProbality2, 0.0f);
            m_ItemFactor_2 = DBCUtil.ExtractFloat(table, bindata.ItemFactor2, 0.0f);
            InitData();
            return true;
        }
        
        /// <summary>
        /// Builds the record field by field through DBCUtil.SetValue and appends its bytes as a new
        /// entry of table.Records. The lists and the adapter are not stored.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            PairAwardRecord bindata = new PairAwardRecord{
                Id = DBCUtil.SetValue(table, m_Id, 0),
                AwardId = DBCUtil.SetValue(table, m_AwardId, 0),
                Difficulty = DBCUtil.SetValue(table, m_Difficulty, 0),
                Describe = DBCUtil.SetValue(table, m_Describe, 0),
                DropOutMoney = DBCUtil.SetValue(table, m_DropOutMoney, 0),
                MoneyProbality = DBCUtil.SetValue(table, m_MoneyProbality, 0),
                MoneyFactor = DBCUtil.SetValue(table, m_MoneyFactor, 0),
                DropOutGold = DBCUtil.SetValue(table, m_DropOutGold, 0),
                GoldProbality = DBCUtil.SetValue(table, m_GoldProbality, 0),
                GoldFactor = DBCUtil.SetValue(table, m_GoldFactor, 0),
                DropOutItemNum = DBCUtil.SetValue(table, m_DropOutItemNum, 0),
                DropOutItemId1 = DBCUtil.SetValue(table, m_DropOutItemId_1, 0),
                ItemProbality1 = DBCUtil.SetValue(table, m_ItemProbality_1, 0.0f),
                ItemFactor1 = DBCUtil.SetValue(table, m_ItemFactor_1, 0.0f),
                DropOutItemId2 = DBCUtil.SetValue(table, m_DropOutItemId_2, 0),
                ItemProbality2 = DBCUtil.SetValue(table, m_ItemProbality_2, 0.0f),
                ItemFactor2 = DBCUtil.SetValue(table, m_ItemFactor_2, 0.0f),
            };
            table.Records.Add(GetBytes(bindata));
        }
        #region binary-data-struct
        /// <summary>
        /// Ints and floats are both 4 bytes here, so the seventeen fields take 68 bytes in declared
        /// order. ReadData and GetBytes rely on that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PairAwardRecord
        {
            internal int Id;
            internal int AwardId;
            internal int Difficulty;
            internal int Describe;
            internal int DropOutMoney;
            internal int MoneyProbality;
            internal int MoneyFactor;
            internal int DropOutGold;
            internal int GoldProbality;
            internal int GoldFactor;
            internal int DropOutItemNum;
            internal int DropOutItemId1;
            internal float ItemProbality1;
            internal float ItemFactor1;
            internal int DropOutItemId2;
            internal float ItemProbality2;
            internal float ItemFactor2;
        }
        #endregion
        #region binary-data-helper
        public int GetId() { return m_Id; }

        /// <summary>
        /// Pins the record's bytes and copies the struct out of them. The array must be at least
        /// sizeof(PairAwardRecord) bytes long.
        /// </summary>
        unsafe private PairAwardRecord ReadData(BinaryTable table, int index)
        {
            byte[] buffer = table.Records[index];

            fixed (byte* pt = buffer)
            {
                PairAwardRecord* pret = (PairAwardRecord*) pt;
                return *pret;
            }
        }

        unsafe private static byte[] GetBytes(PairAwardRecord data)
        {
            byte[] buffer = new byte[sizeof(PairAwardRecord)];
            fixed (byte* pt = buffer)
            {
                PairAwardRecord* pret = (PairAwardRecord*) pt;
                *pret = data;
            }
            return buffer;
        }
        #endregion
        #endregion Auto-Filled Block
        /// <summary>
        /// The lists are created once here. InitData adds to them without clearing, so each later
        /// load on the same instance appends after the entries already present.
        /// </summary>
        public PairAwardConfig()
        {
            m_DropCountList = new List<int>();
            m_DropBagList = new List<List<int>>();
            m_ItemId = new List<int>();
            m_ItemCount = new List<int>();
            m_ItemProbality = new List<float>();
            m_ItemFactor = new List<float>();            
        }

        /// <summary>
        /// Uses m_DropOutItemNum as the count for all three lists, so their indexes line up with
        /// one another and with GetItemCountList's loop.
        /// </summary>
        void InitData()
        {
            DBCUtil.ExtractValues<int>(m_ItemId, m_DropOutItemNum, m_DropOutItemId_1, m_DropOutItemId_2);
            DBCUtil.ExtractValues<float>(m_ItemProbality, m_DropOutItemNum, m_ItemProbality_1, m_ItemProbality_2);
            DBCUtil.ExtractValues<float>(m_ItemFactor, m_DropOutItemNum, m_ItemFactor_1, m_ItemFactor_2);
            m_AwardConfig = new PairAwardConfigAdapter(this);
        }

        /// <summary>
        /// Returns the shared m_ItemId list itself, whatever heroId is, so a caller that modifies
        /// the list modifies this config.
        /// </summary>
        public List<int> GetItemIdListByHeroId(int heroId)
        {
            return m_ItemId;
        }

        /// <summary>
        /// For each bag, draws m_DropCountList[i] distinct entries by weight without replacement.
        /// It then maps each pick to the item id for heroId and the configured count, keeping the
        /// two out lists parallel.
        /// </summary>
        public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
        {
            itemIdList = new List<int>();
            itemCountList = new List<int>();
            for (int i = 0; i < m_DropBagCount; ++i)
            {
                List<int> m_DropItemList = m_DropBagList[i];
                List<int> m_SelectItemList = new List<int>();
                for (int j = 0; j < m_DropCountList[i]; ++j)
                {
                    // The total is recomputed each round because picked entries leave the pool.
                    // Example: with weights 10, 30 and 60 and the 30 already picked, the total is
                    // 70.
                    int totalWeight = GetLeftWeight(m_DropItemList, m_SelectItemList);
                    int randomWeight = Helper.Random.Next(totalWeight);
                    int curWeight = 0;
                    for (int k = 0; k < m_DropItemList.Count; ++k)
                    {
                        AwardItemConfig config = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[k]);
                        // Entries with no config, or already picked, are skipped here just as
                        // GetLeftWeight skips them, so the draw range and this walk cover the same
                        // entries.
                        if (config != null && !m_SelectItemList.Contains(m_DropItemList[k]))
                        {
                            curWeight += config.Weight;
                            // This walks the cumulative weights and takes the first entry whose
                            // running sum exceeds the draw. Example: weights 10, 30, 60 with a
                            // draw of 25 give sums 10 then 40, so the second entry is taken. If no
                            // entry exceeds the draw, this round adds nothing.
                            if (curWeight > randomWeight)
                            {
                                m_SelectItemList.Add(m_DropItemList[k]);
                                break;
                            }                            
                        }
                    }
                }

                for (int j = 0; j < m_SelectItemList.Count; ++j)
                {
                    AwardItemConfig config = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_SelectItemList[j]);
                    if (config != null)
                    {        
                        int itemId = 0;
                        // Any heroId other than the four listed leaves itemId at 0, and that 0 is
                        // still added alongside the count.
                        switch (heroId)
                        {
                            case (int)PlayerType.PT_Warrior: itemId = config.WarriorItemId; break;
                            case (int)PlayerType.PT_Mage: itemId = config.MageItemId; break;
                            case (int)PlayerType.PT_Rogue: itemId = config.RogueItemId; break;
                            case (int)PlayerType.PT_Gunner: itemId = config.GunnerItemId; break;
                        }
                        itemIdList.Add(itemId);
                        itemCountList.Add(config.ItemNum);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the weights of entries that have a config and are not yet picked. Because Contains
        /// matches by value, picking one copy of a repeated id also removes every other copy from
        /// the sum.
        /// </summary>
        private int GetLeftWeight(List<int> m_DropItemList, List<int> m_SelectItemList)
        {
            int totalWeight = 0;
            for (int i = 0; i < m_DropItemList.Count; ++i)
            {
                if (!m_SelectItemList.Contains(m_DropItemList[i]))
                {
                    AwardItemConfig config = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[i]);
                    if (config != null)
                    {
                        totalWeight += config.Weight;
                    }
                }
            }
            return totalWeight;
        }
        
        /// <summary>
        /// Loops m_DropOutItemNum times and indexes m_ItemProbality, m_ItemFactor and m_ItemCount,
        /// so each must have that many entries. A separate roll is made for every item.
        /// </summary>
        public List<int> GetItemCountList(int userScore)
        {
            List<int> itemCountList = new List<int>();
            for (int i = 0; i < m_DropOutItemNum; ++i)
            {
                // The whole part of probability is a guaranteed multiplier, and the fraction is
                // the chance of one more. Example: base 1.2, factor 0.5 and score 1000 give 1.7.
                // The count is then 1 or 2 times m_ItemCount[i], the higher when the roll divided
                // by 100 is below 0.7.
                float probability = m_ItemProbality[i] + m_ItemFactor[i] * userScore / 1000.0f;
                int intTimes = (int)probability;
                int double_or_not = Helper.Random.Next(0, 100) / 100.0f < (probability - intTimes) ? 1 : 0;
                int itemCount = (intTimes + double_or_not) * m_ItemCount[i];
                itemCountList.Add(itemCount);
            }
            return itemCountList;
        }

        /// <summary>
        /// Presents the three award methods as a BaseAwardConfig by forwarding each call unchanged
        /// to the owning PairAwardConfig.
        /// </summary>
        private class PairAwardConfigAdapter : BaseAwardConfig
        {
            PairAwardConfig m_configImpl = null;
            internal PairAwardConfigAdapter(PairAwardConfig configImpl)
            {
                m_configImpl = configImpl;
            }

            public List<int> GetItemIdListByHeroId(int heroId) { return m_configImpl.GetItemIdListByHeroId(heroId); }
            public List<int> GetItemCountList(int userScore) { return m_configImpl.GetItemCountList(userScore); }

            public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
            {
                m_configImpl.GetDropBagItem(heroId, out itemIdList, out itemCountList);
            }
        }
    }
}
