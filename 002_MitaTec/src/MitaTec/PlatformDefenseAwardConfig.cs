/*
 * Holds one row of the platform defense award table and turns it into drop results. A row is
 * filled either from a DBC row read by column name or from a fixed 136-byte binary record, and
 * AddToBinary writes the same layout back. Both load paths end in InitDropBag, which gathers the
 * five numbered item slots into parallel lists and creates the nested DefenseAwardConfig adapter.
 * GetItemCountList rolls a per-slot amount scaled by a user score. GetDropBagItem draws weighted
 * items without repeats from each drop bag and maps each pick to a hero-specific item id through
 * AwardItemConfigProvider.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using System.Runtime.InteropServices;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 关卡掉落
    /// </summary>
    public sealed class PlatformDefenseAwardConfig : IData2
    {
        /// <summary>
        /// Row identity returned by GetId.
        /// </summary>
        public int m_Id;

        public int m_AwardId;

        /// <summary>
        /// 描述
        /// </summary>
        public string m_Dic;

        /// <summary>
        /// 抽奖次数
        /// </summary>
        public int m_OpNum;

        /// <summary>
        /// 摇骰子次数
        /// </summary>
        public int m_RollNum;

        /// <summary>
        /// 掉落难度
        /// </summary>
        public int m_Difficulty;

        /// <summary>
        /// 描述
        /// </summary>
        public int m_Describe;

        /// <summary>
        /// 掉落的金钱数
        /// </summary>
        public int m_DropOutMoney;

        /// <summary>
        /// 金钱掉落概率
        /// </summary>
        public int m_MoneyProbality;

        /// <summary>
        /// 金钱掉落影响因子
        /// </summary>
        public int m_MoneyFactor;

        /// <summary>
        /// 掉落的金条数
        /// </summary>
        public int m_DropOutGold;

        /// <summary>
        /// 金条掉落概率
        /// </summary>
        public int m_GoldProbality;

        /// <summary>
        /// 金条掉落影响因子
        /// </summary>
        public int m_GoldFactor;

        /// <summary>
        /// 掉落物品种类数
        /// </summary>
        public int m_DropOutItemNum;

        /// <summary>
        /// 物品Id1
        /// </summary>
        public int m_DropOutItemId_1;

        /// <summary>
        /// 物品数量
        /// </summary>
        public int m_ItemNum_1;

        /// <summary>
        /// 物品掉落概率
        /// </summary>
        public float m_ItemProbality_1;

        /// <summary>
        /// 物品掉落影响因子
        /// </summary>
        public float m_ItemFactor_1;

        /// <summary>
        /// 物品Id2
        /// </summary>
        public int m_DropOutItemId_2;

        /// <summary>
        /// 物品数量
        /// </summary>
        public int m_ItemNum_2;

        /// <summary>
        /// 物品掉落概率
        /// </summary>
        public float m_ItemProbality_2;

        /// <summary>
        /// 物品掉落影响因子
        /// </summary>
        public float m_ItemFactor_2;

        /// <summary>
        /// 物品Id3
        /// </summary>
        public int m_DropOutItemId_3;

        /// <summary>
        /// 物品数量
        /// </summary>
        public int m_ItemNum_3;

        /// <summary>
        /// 物品掉落概率
        /// </summary>
        public float m_ItemProbality_3;

        /// <summary>
        /// 物品掉落影响因子
        /// </summary>
        public float m_ItemFactor_3;

        /// <summary>
        /// 物品Id4
        /// </summary>
        public int m_DropOutItemId_4;

        /// <summary>
        /// 物品数量
        /// </summary>
        public int m_ItemNum_4;

        /// <summary>
        /// 物品掉落概率
        /// </summary>
        public float m_ItemProbality_4;

        /// <summary>
        /// 物品掉落影响因子
        /// </summary>
        public float m_ItemFactor_4;

        /// <summary>
        /// 物品Id5
        /// </summary>
        public int m_DropOutItemId_5;

        /// <summary>
        /// 物品数量
        /// </summary>
        public int m_ItemNum_5;

        /// <summary>
        /// 物品掉落概率
        /// </summary>
        public float m_ItemProbality_5;

        /// <summary>
        /// 物品掉落影响因子
        /// </summary>
        public float m_ItemFactor_5;

        /// <summary>
        /// Adapter that InitDropBag creates and that forwards its calls back to this record; it is
        /// null until one of the Collect methods has run.
        /// </summary>
        public BaseAwardConfig m_AwardConfig;

        /// <summary>
        /// Number of drop bags GetDropBagItem walks. m_DropCountList and m_DropBagList must each
        /// hold at least this many entries, and zero yields two empty output lists.
        /// </summary>
        public int m_DropBagCount;

        /// <summary>
        /// For each bag, how many weighted draws GetDropBagItem makes; each pick is excluded from
        /// the later draws of that same bag.
        /// </summary>
        public List<int> m_DropCountList = new List<int>();

        /// <summary>
        /// For each bag, the award item ids that AwardItemConfigProvider resolves to weights,
        /// counts and per-hero item ids.
        /// </summary>
        public List<List<int>> m_DropBagList = new List<List<int>>();

        /// <summary>
        /// m_ItemId, m_ItemCount, m_ItemProbality and m_ItemFactor are parallel lists that
        /// InitDropBag fills from the numbered slot fields; GetItemCountList reads all four at the
        /// same index.
        /// </summary>
        public List<int> m_ItemId = new List<int>();

        public List<int> m_ItemCount = new List<int>();

        public List<float> m_ItemProbality = new List<float>();

        public List<float> m_ItemFactor = new List<float>();

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read by name with a default of 0, 0f or an empty string; the 0f
            // overloads keep the item probability and factor columns fractional.
            m_Id = DBCUtil.ExtractNumeric(node, "Id", 0);
            m_AwardId = DBCUtil.ExtractNumeric(node, "AwardId", 0);
            m_Dic = DBCUtil.ExtractString(node, "Dic", string.Empty);
            m_OpNum = DBCUtil.ExtractNumeric(node, "OpNum", 0);
            m_RollNum = DBCUtil.ExtractNumeric(node, "RollNum", 0);
            m_Difficulty = DBCUtil.ExtractNumeric(node, "Difficulty", 0);
            m_Describe = DBCUtil.ExtractNumeric(node, "Describe", 0);
            m_DropOutMoney = DBCUtil.ExtractNumeric(node, "DropOutMoney", 0);
            m_MoneyProbality = DBCUtil.ExtractNumeric(node, "MoneyProbality", 0);
            m_MoneyFactor = DBCUtil.ExtractNumeric(node, "MoneyFactor", 0);
            m_DropOutGold = DBCUtil.ExtractNumeric(node, "DropOutGold", 0);
            m_GoldProbality = DBCUtil.ExtractNumeric(node, "GoldProbality", 0);
            m_GoldFactor = DBCUtil.ExtractNumeric(node, "GoldFactor", 0);
            m_DropOutItemNum = DBCUtil.ExtractNumeric(node, "DropOutItemNum", 0);
            m_DropOutItemId_1 = DBCUtil.ExtractNumeric(node, "DropOutItemId_1", 0);
            m_ItemNum_1 = DBCUtil.ExtractNumeric(node, "ItemNum_1", 0);
            m_ItemProbality_1 = DBCUtil.ExtractNumeric(node, "ItemProbality_1", 0f);
            m_ItemFactor_1 = DBCUtil.ExtractNumeric(node, "ItemFactor_1", 0f);
            m_DropOutItemId_2 = DBCUtil.ExtractNumeric(node, "DropOutItemId_2", 0);
            m_ItemNum_2 = DBCUtil.ExtractNumeric(node, "ItemNum_2", 0);
            m_ItemProbality_2 = DBCUtil.ExtractNumeric(node, "ItemProbality_2", 0f);
            m_ItemFactor_2 = DBCUtil.ExtractNumeric(node, "ItemFactor_2", 0f);
            m_DropOutItemId_3 = DBCUtil.ExtractNumeric(node, "DropOutItemId_3", 0);
            m_ItemNum_3 = DBCUtil.ExtractNumeric(node, "ItemNum_3", 0);
            m_ItemProbality_3 = DBCUtil.ExtractNumeric(node, "ItemProbality_3", 0f);
            m_ItemFactor_3 = DBCUtil.ExtractNumeric(node, "ItemFactor_3", 0f);
            m_DropOutItemId_4 = DBCUtil.ExtractNumeric(node, "DropOutItemId_4", 0);
            m_ItemNum_4 = DBCUtil.ExtractNumeric(node, "ItemNum_4", 0);
            m_ItemProbality_4 = DBCUtil.ExtractNumeric(node, "ItemProbality_4", 0f);
            m_ItemFactor_4 = DBCUtil.ExtractNumeric(node, "ItemFactor_4", 0f);
            m_DropOutItemId_5 = DBCUtil.ExtractNumeric(node, "DropOutItemId_5", 0);
            m_ItemNum_5 = DBCUtil.ExtractNumeric(node, "ItemNum_5", 0);
            m_ItemProbality_5 = DBCUtil.ExtractNumeric(node, "ItemProbality_5", 0f);
            m_ItemFactor_5 = DBCUtil.ExtractNumeric(node, "ItemFactor_5", 0f);

            // Runs only after every scalar field is set, because it copies the slot fields into
            // the lists.
            InitDropBag();
            
            // Always returns true, whatever the row held.
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The raw record is reinterpreted as a Wrapper first. Each of its fields is then
            // decoded through DBCUtil with the table, so the string comes back from the int stored
            // in Dic.
            Wrapper data = GetWrapper(table, index);

            m_Id = DBCUtil.ExtractInt(table, data.Id, 0);
            m_AwardId = DBCUtil.ExtractInt(table, data.AwardId, 0);
            m_Dic = DBCUtil.ExtractString(table, data.Dic, string.Empty);
            m_OpNum = DBCUtil.ExtractInt(table, data.OpNum, 0);
            m_RollNum = DBCUtil.ExtractInt(table, data.RollNum, 0);
            m_Difficulty = DBCUtil.ExtractInt(table, data.Difficulty, 0);
            m_Describe = DBCUtil.ExtractInt(table, data.Describe, 0);
            m_DropOutMoney = DBCUtil.ExtractInt(table, data.DropOutMoney, 0);
            m_MoneyProbality = DBCUtil.ExtractInt(table, data.MoneyProbality, 0);
            m_MoneyFactor = DBCUtil.ExtractInt(table, data.MoneyFactor, 0);
            m_DropOutGold = DBCUtil.ExtractInt(table, data.DropOutGold, 0);
            m_GoldProbality = DBCUtil.ExtractInt(table, data.GoldProbality, 0);
            m_GoldFactor = DBCUtil.ExtractInt(table, data.GoldFactor, 0);
            m_DropOutItemNum = DBCUtil.ExtractInt(table, data.DropOutItemNum, 0);
            m_DropOutItemId_1 = DBCUtil.ExtractInt(table, data.DropOutItemId_1, 0);
            m_ItemNum_1 = DBCUtil.ExtractInt(table, data.ItemNum_1, 0);
            m_ItemProbality_1 = DBCUtil.ExtractFloat(table, data.ItemProbality_1, 0f);
            m_ItemFactor_1 = DBCUtil.ExtractFloat(table, data.ItemFactor_1, 0f);
            m_DropOutItemId_2 = DBCUtil.ExtractInt(table, data.DropOutItemId_2, 0);
            m_ItemNum_2 = DBCUtil.ExtractInt(table, data.ItemNum_2, 0);
            m_ItemProbality_2 = DBCUtil.ExtractFloat(table, data.ItemProbality_2, 0f);
            m_ItemFactor_2 = DBCUtil.ExtractFloat(table, data.ItemFactor_2, 0f);
            m_DropOutItemId_3 = DBCUtil.ExtractInt(table, data.DropOutItemId_3, 0);
            m_ItemNum_3 = DBCUtil.ExtractInt(table, data.ItemNum_3, 0);
            m_ItemProbality_3 = DBCUtil.ExtractFloat(table, data.ItemProbality_3, 0f);
            m_ItemFactor_3 = DBCUtil.ExtractFloat(table, data.ItemFactor_3, 0f);
            m_DropOutItemId_4 = DBCUtil.ExtractInt(table, data.DropOutItemId_4, 0);
            m_ItemNum_4 = DBCUtil.ExtractInt(table, data.ItemNum_4, 0);
            m_ItemProbality_4 = DBCUtil.ExtractFloat(table, data.ItemProbality_4, 0f);
            m_ItemFactor_4 = DBCUtil.ExtractFloat(table, data.ItemFactor_4, 0f);
            m_DropOutItemId_5 = DBCUtil.ExtractInt(table, data.DropOutItemId_5, 0);
            m_ItemNum_5 = DBCUtil.ExtractInt(table, data.ItemNum_5, 0);
            m_ItemProbality_5 = DBCUtil.ExtractFloat(table, data.ItemProbality_5, 0f);
            m_ItemFactor_5 = DBCUtil.ExtractFloat(table, data.ItemFactor_5, 0f);

            // Same derived-list step as the DBC path, so either source yields the same lists and
            // the same kind of adapter.
            InitDropBag();

            return true;
        }

        /// <summary>
        /// Appends this record as a new binary row with Records.Add; its position there is the
        /// index that CollectDataFromBinary later takes.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // Each value goes through SetValue with the same default the readers use, and the
            // string becomes an int that ExtractString turns back. Initializer order does not
            // matter because the struct fixes the layout.
            Wrapper data = new Wrapper { Id = DBCUtil.SetValue(table, m_Id, 0), AwardId = DBCUtil.SetValue(table, m_AwardId, 0), Dic = DBCUtil.SetValue(table, m_Dic, string.Empty), OpNum = DBCUtil.SetValue(table, m_OpNum, 0), RollNum = DBCUtil.SetValue(table, m_RollNum, 0), Difficulty = DBCUtil.SetValue(table, m_Difficulty, 0), Describe = DBCUtil.SetValue(table, m_Describe, 0), DropOutMoney = DBCUtil.SetValue(table, m_DropOutMoney, 0), MoneyProbality = DBCUtil.SetValue(table, m_MoneyProbality, 0), MoneyFactor = DBCUtil.SetValue(table, m_MoneyFactor, 0), DropOutGold = DBCUtil.SetValue(table, m_DropOutGold, 0), GoldProbality = DBCUtil.SetValue(table, m_GoldProbality, 0), GoldFactor = DBCUtil.SetValue(table, m_GoldFactor, 0), DropOutItemNum = DBCUtil.SetValue(table, m_DropOutItemNum, 0), DropOutItemId_1 = DBCUtil.SetValue(table, m_DropOutItemId_1, 0), ItemNum_1 = DBCUtil.SetValue(table, m_ItemNum_1, 0), ItemProbality_1 = DBCUtil.SetValue(table, m_ItemProbality_1, 0f), ItemFactor_1 = DBCUtil.SetValue(table, m_ItemFactor_1, 0f), DropOutItemId_2 = DBCUtil.SetValue(table, m_DropOutItemId_2, 0), ItemNum_2 = DBCUtil.SetValue(table, m_ItemNum_2, 0), ItemProbality_2 = DBCUtil.SetValue(table, m_ItemProbality_2, 0f), ItemFactor_2 = DBCUtil.SetValue(table, m_ItemFactor_2, 0f), DropOutItemId_3 = DBCUtil.SetValue(table, m_DropOutItemId_3, 0), ItemNum_3 = DBCUtil.SetValue(table, m_ItemNum_3, 0), ItemProbality_3 = DBCUtil.SetValue(table, m_ItemProbality_3, 0f), ItemFactor_3 = DBCUtil.SetValue(table, m_ItemFactor_3, 0f), DropOutItemId_4 = DBCUtil.SetValue(table, m_DropOutItemId_4, 0), ItemNum_4 = DBCUtil.SetValue(table, m_ItemNum_4, 0), ItemProbality_4 = DBCUtil.SetValue(table, m_ItemProbality_4, 0f), ItemFactor_4 = DBCUtil.SetValue(table, m_ItemFactor_4, 0f), DropOutItemId_5 = DBCUtil.SetValue(table, m_DropOutItemId_5, 0), ItemNum_5 = DBCUtil.SetValue(table, m_ItemNum_5, 0), ItemProbality_5 = DBCUtil.SetValue(table, m_ItemProbality_5, 0f), ItemFactor_5 = DBCUtil.SetValue(table, m_ItemFactor_5, 0f) };
            byte[] array = GetBytes(data);

            table.Records.Add(array);
        }

        /// <summary>
        /// Copies record index out as a Wrapper by casting the pinned byte array to a struct
        /// pointer and dereferencing it. Records must therefore match the 136-byte layout that
        /// GetBytes produces, in machine byte order.
        /// </summary>
        private Wrapper GetWrapper(BinaryTable table, int index)
        {
            byte[] array = table.Records[index];
            Wrapper result;
            unsafe
            {
                // fixed pins the array so the garbage collector cannot move it while the pointer
                // is in use.
                fixed (byte* pArray = array)
                {
                    result = *(Wrapper*)pArray;
                }
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetWrapper: it allocates exactly sizeof(Wrapper) bytes (34 four-byte fields,
        /// so 136) and writes the struct into them in machine byte order.
        /// </summary>
        unsafe static byte[] GetBytes(Wrapper wrapper)
        {
            byte[] array = new byte[sizeof(Wrapper)];
            fixed (byte* ptr = array)
            {
                Wrapper* block = (Wrapper*)ptr;
                *block = wrapper;
            }
            return array;
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Sequential layout keeps the declared field order, so the byte format holds between builds
        /// with the same fields; reordering or adding fields changes what old records decode
        /// to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct Wrapper
        {
            internal int Id;

            internal int AwardId;

            /// <summary>
            /// Holds the int that SetValue returned for m_Dic, not the text itself.
            /// </summary>
            internal int Dic;

            internal int OpNum;

            internal int RollNum;

            internal int Difficulty;

            internal int Describe;

            internal int DropOutMoney;

            internal int MoneyProbality;

            internal int MoneyFactor;

            internal int DropOutGold;

            internal int GoldProbality;

            internal int GoldFactor;

            internal int DropOutItemNum;

            internal int DropOutItemId_1;

            internal int ItemNum_1;

            internal float ItemProbality_1;

            internal float ItemFactor_1;

            internal int DropOutItemId_2;

            internal int ItemNum_2;

            internal float ItemProbality_2;

            internal float ItemFactor_2;

            internal int DropOutItemId_3;

            internal int ItemNum_3;

            internal float ItemProbality_3;

            internal float ItemFactor_3;

            internal int DropOutItemId_4;

            internal int ItemNum_4;

            internal float ItemProbality_4;

            internal float ItemFactor_4;

            internal int DropOutItemId_5;

            internal int ItemNum_5;

            internal float ItemProbality_5;

            internal float ItemFactor_5;
        }

        /// <summary>
        /// Exposes this record through the BaseAwardConfig type. Each member forwards to the parent
        /// with the same arguments, so the adapter holds no state beyond m_Parent.
        /// </summary>
        class DefenseAwardConfig : BaseAwardConfig
        {
            private PlatformDefenseAwardConfig m_Parent;
            internal DefenseAwardConfig(PlatformDefenseAwardConfig parent)
            {
                m_Parent = parent;
            }
            public List<int> GetItemIdListByHeroId(int heroId)
            {
                return m_Parent.GetItemIdListByHeroId(heroId);
            }

            public List<int> GetItemCountList(int userScore)
            {
                return m_Parent.GetItemCountList(userScore);
            }

            public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
            {
                m_Parent.GetDropBagItem(heroId, out itemIdList, out itemCountList);
            }
        }

        /// <summary>
        /// 根据英雄职业获得物品Id列表
        /// </summary>
        /// <param name="heroId"></param>
        /// <returns></returns>
        public List<int> GetItemIdListByHeroId(int heroId)
        {
            // Returns the list instance that InitDropBag fills, not a copy, so a caller that
            // changes it changes this record.
            return m_ItemId;
        }

        /// <summary>
        /// 获取掉落物物品数量列表
        /// </summary>
        /// <returns></returns>
        public List<int> GetItemCountList(int userScore)
        {
            List<int> countList = new List<int>();
            // Iterates m_DropOutItemNum slots, so each of the four lists must hold at least that
            // many entries; a count of zero returns an empty list.
            for (int i = 0; i < m_DropOutItemNum; i++)
            {
                // The whole part of the scaled probability is a guaranteed multiplier and its
                // fraction is the chance of one more. Example: probability 1.25, factor 0.25 and
                // userScore 1000 give p_1 = 1.5, z = 1 and r_1 = 0.5. Rolls 0..49 add one, so the
                // count is 2 or 1 times m_ItemCount[i].
                float p_1 = m_ItemProbality[i] + m_ItemFactor[i] * userScore / 1000f;
                // The int cast truncates toward zero. A negative p_1 such as -0.3 gives z = 0 and
                // r_1 = -0.3, which no roll beats, so the count is 0.
                int z = (int)p_1;
                float r_1 = p_1 - z;
                // The fractional part is the chance of one extra unit. Next(0, 100) yields 0..99,
                // so the roll is 0.00..0.99 and uses <, so r_1 = 0 never wins.
                int y = (Helper.Random.Next(0, 100) / 100f < r_1) ? 1 : 0;
                // A slot whose m_ItemCount is 0 always yields 0 but still takes its index in the
                // result.
                int count_1 = (z + y) * m_ItemCount[i];
                countList.Add(count_1);
            }

            return countList;
        }

        /// <summary>
        /// (通过抽奖次数掉落数量，总共掉落数量决定掉落的奖励)
        /// </summary>
        public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
        {
            // Each call builds fresh output lists; the id and the count at the same index describe
            // one award.
            itemIdList = new List<int>();
            itemCountList = new List<int>();
            for (int i = 0; i < m_DropBagCount; i++)
            {
                List<int> dropBag_1 = m_DropBagList[i];
                List<int> selectItem_1 = new List<int>();

                // Draws without replacement. Each draw recomputes the remaining weight and skips
                // ids already selected, so one bag never yields the same id twice.
                for (int j = 0; j < m_DropCountList[i]; j++)
                {
                    int weight_1 = GetWeight(dropBag_1, selectItem_1);
                    // rnd_1 is a point inside the remaining weight total, and the cumulative walk
                    // below finds the item whose range contains it.
                    int rnd_1 = Helper.Random.Next(weight_1);

                    int x = 0;
                    for (int m = 0; m < dropBag_1.Count; m++)
                    {
                        AwardItemConfig config_1 = AwardItemConfigProvider.Instance.GetAwardItemConfig(dropBag_1[m]);
                        // Ids with no AwardItemConfig are skipped here just as GetWeight skips
                        // them. This keeps the running total on the same scale as rnd_1.
                        if (config_1 != null && !selectItem_1.Contains(dropBag_1[m]))
                        {
                            x += config_1.Weight;

                            // Uses > against a value in 0..weight-1, so an item with weight 0
                            // is never picked. Example: weights 5 and 5 with rnd_1 = 5 pick the
                            // second item.
                            if (x > rnd_1)
                            {
                                selectItem_1.Add(dropBag_1[m]);
                                break;
                            }
                        }
                    }
                }

                // Selected items are emitted in the order they were drawn, one entry per pick.
                for (int k = 0; k < selectItem_1.Count; k++)
                {
                    AwardItemConfig config_1 = AwardItemConfigProvider.Instance.GetAwardItemConfig(selectItem_1[k]);
                    if (config_1 != null)
                    {
                        int itemId = 0;

                        // Maps hero id 1 to the warrior item id, 2 to rogue, 3 to mage and 4 to
                        // gunner. Any other id leaves itemId at 0, and the pair is still added, so
                        // both lists keep equal length.
                        switch (heroId)
                        {
                            case 1:
                                itemId = config_1.WarriorItemId;
                                break;
                            case 3:
                                itemId = config_1.MageItemId;
                                break;
                            case 2:
                                itemId = config_1.RogueItemId;
                                break;
                            case 4:
                                itemId = config_1.GunnerItemId;
                                break;
                        }

                        itemIdList.Add(itemId);
                        itemCountList.Add(config_1.ItemNum);
                    }
                }
            }
        }

        /// <summary>
        /// Sums Weight over the bag entries that are not yet selected and have a config. Example:
        /// weights 5, 3 and 2 give 10 with nothing selected, and 7 after the item with weight 3 is
        /// picked.
        /// </summary>
        int GetWeight(List<int> m_DropItemList, List<int> m_SelectItemList)
        {
            int sumWeight = 0;
            for (int i = 0; i < m_DropItemList.Count; i++)
            {
                if (!m_SelectItemList.Contains(m_DropItemList[i]))
                {
                    AwardItemConfig config = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[i]);
                    if (config != null)
                    {
                        sumWeight += config.Weight;
                    }
                }
            }
            return sumWeight;
        }

        /// <summary>
        /// Must run after the slot fields are loaded, so both Collect methods call it last. Without
        /// it the lists stay empty, and GetItemCountList would index past them whenever
        /// m_DropOutItemNum is above zero.
        /// </summary>
        private void InitDropBag()
        {
            DBCUtil.ExtractValues<int>(m_ItemId, m_DropOutItemNum, m_DropOutItemId_1, m_DropOutItemId_2, m_DropOutItemId_3, m_DropOutItemId_4, m_DropOutItemId_5);
            DBCUtil.ExtractValues<int>(m_ItemCount, m_DropOutItemNum, m_ItemNum_1, m_ItemNum_2, m_ItemNum_3, m_ItemNum_4, m_ItemNum_5);
            DBCUtil.ExtractValues<float>(m_ItemProbality, m_DropOutItemNum, m_ItemProbality_1, m_ItemProbality_2, m_ItemProbality_3, m_ItemProbality_4, m_ItemProbality_5);
            DBCUtil.ExtractValues<float>(m_ItemFactor, m_DropOutItemNum, m_ItemFactor_1, m_ItemFactor_2, m_ItemFactor_3, m_ItemFactor_4, m_ItemFactor_5);
            // A new adapter bound to this instance is made on each load.
            m_AwardConfig = new DefenseAwardConfig(this);
        }
    }
}
