/*
 * Holds one reward configuration row and turns it into random rewards. A row is loaded from a text
 * row through CollectDataFromDBC or from a fixed-size binary record through CollectDataFromBinary,
 * and AddToBinary writes the same flat fields back as one record. Both loaders end in
 * PropertyProcForLoad, which packs the numbered slot and bag fields into lists and builds the
 * nested BaseAwardConfig view. GetItemCountList, GetItemIdListByHeroId and GetDropBagItem read
 * only those packed lists and the two count fields, so they give row-based results only after a
 * load has run.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace MitaTec
{
    /// <summary>
    /// Each row exists in two forms at once after loading: the flat public fields that mirror the
    /// columns one to one, and the combined lists derived from them. The reward methods work only
    /// on the combined lists.
    /// </summary>
    public sealed class MobaAwardConfig : IData2
    {
        #region  DB
        /// <summary>
        /// GetId returns this value. It comes from the "id" column in the text loader and from
        /// record.Id in the binary loader.
        /// </summary>
        public int m_Id;                     //  财富使用Id索引
        public int m_AwardId;          //  结算使用的Id
        /// <summary>
        /// This is the only string column. In a binary row it is kept as an int in DataRecord.Dic
        /// and is turned back into text by ExtractString with the same table.
        /// </summary>
        public string m_Dic;                 //  描述
        public int m_OpNum;             //  奖励种类个数
        public int m_RollNum;           //  随机获得数
        public int m_Difficulty;                            //  通关虚拟难度系数
        public int m_Describe;                 //  财富描述


        /// <summary>
        /// The money and gold amounts are plain ints, and their chances and factors are floats. The
        /// loaders and AddToBinary carry them like every other column.
        /// </summary>
        public int m_DropOutMoney;                         //  掉落钻石的数目
        /// <summary>
        /// This is stored as a float both here and in DataRecord. The binary form therefore keeps
        /// the value without any rounding to an int.
        /// </summary>
        public float m_MoneyProbality;                         //  掉落钻石的概率
        public float m_MoneyFactor;                            //  财富值对掉落钻石的概率影响因子
        public int m_DropOutGold;                          //  掉落金币的数目
        public float m_GoldProbality;                          //  掉落金币的概率
        public float m_GoldFactor;                             //  财富值对掉落金币的概率影响因子


        /// <summary>
        /// This is the number of leading item slots in use. PropertyProcForLoad passes it with
        /// slots 1 to 12 when it fills each per-slot list. GetItemCountList loops i from 0 to this
        /// value minus 1 over m_ItemProbality, m_ItemFactor and m_ItemCount, so those lists must
        /// hold at least this many entries or the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public int m_DropOutItemNum;                       //  掉落物品的种类数目
        /// <summary>
        /// This is the number of drop bags in use, and only three bag columns exist. GetDropBagItem
        /// reads m_DropBagList and m_DropCountList at indexes 0 up to this value minus 1.
        /// PropertyProcForLoad builds both lists from bags 0, 1 and 2 in that order.
        /// </summary>
        public int m_DropBagCount;                         //  掉落包的数量
        /// <summary>
        /// This is how many weighted draws GetDropBagItem makes from bag 0. Draws never repeat an
        /// id inside one bag. A value above the number of distinct known items in the bag leaves
        /// the extra draws empty.
        /// </summary>
        public int m_DropNum0;                             //  0号掉落包的掉落随机次数
        /// <summary>
        /// These are ids of AwardItemConfig entries, each looked up through
        /// AwardItemConfigProvider. An entry's Weight sets its chance, and its per-class ids and
        /// ItemNum set what is given. The loaders pass null as the fallback for this list.
        /// </summary>
        public List<int> m_DropBag0;                       //  0号掉落包
        /// <summary>
        /// This has the same role as m_DropNum0, but for bag 1. GetDropBagItem reaches bag 1 only
        /// when m_DropBagCount is at least 2.
        /// </summary>
        public int m_DropNum1;                             //  1号掉落包的掉落随机次数
        public List<int> m_DropBag1;                       //  1号掉落包
        /// <summary>
        /// This has the same role for bag 2. GetDropBagItem reaches bag 2 only when m_DropBagCount
        /// is at least 3.
        /// </summary>
        public int m_DropNum2;                             //  2号掉落包的掉落随机次数
        public List<int> m_DropBag2;                       //  2号掉落包


        /// <summary>
        /// This is item slot 1 of 12. Each slot holds one item id per class, a count, a base
        /// probability and a score factor. Each ExtractValues call in PropertyProcForLoad gets the
        /// same count and the slot values in slot order, so one slot lines up at one index in all
        /// seven per-slot lists.
        /// </summary>
        public int m_WarriorItemId_1;                              //  战士对应的道具Id
        public int m_RogueItemId_1;                                //  游侠对应的道具Id
        public int m_MageItemId_1;                                 //  法师对应的道具Id
        public int m_GunnerItemId_1;                               //  枪手对应的道具Id
        /// <summary>
        /// GetItemCountList uses this as a multiplier: the rolled whole number of units times this
        /// count gives the amount for the slot.
        /// </summary>
        public int m_ItemNum_1;                                    //  道具的数目
        /// <summary>
        /// This is the base of the slot's roll. Its whole part is given for sure and its fraction
        /// is a chance of one more unit. A value of 1.0 or more can therefore give more than one
        /// multiple.
        /// </summary>
        public float m_ItemProbality_1;                                //  道具的概率
        /// <summary>
        /// This is added once per 1000 points of user score. With a factor of 0.3, a score of 500
        /// adds 0.15 to the slot's probability.
        /// </summary>
        public float m_ItemFactor_1;                                   //  财富值对道具的概率影响因子

        /// <summary>
        /// Slot 2 has the same layout and the same use as slot 1.
        /// </summary>
        public int m_WarriorItemId_2;                              //  战士对应的道具Id
        public int m_RogueItemId_2;                                //  游侠对应的道具Id
        public int m_MageItemId_2;                                 //  法师对应的道具Id
        public int m_GunnerItemId_2;                               //  枪手对应的道具Id
        public int m_ItemNum_2;                                    //  道具的数目
        public float m_ItemProbality_2;                                //  道具的概率
        public float m_ItemFactor_2;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_3;                              //  战士对应的道具Id
        public int m_RogueItemId_3;                                //  游侠对应的道具Id
        public int m_MageItemId_3;                                 //  法师对应的道具Id
        public int m_GunnerItemId_3;                               //  枪手对应的道具Id
        public int m_ItemNum_3;                                    //  道具的数目
        public float m_ItemProbality_3;                                //  道具的概率
        public float m_ItemFactor_3;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_4;                              //  战士对应的道具Id
        public int m_RogueItemId_4;                                //  游侠对应的道具Id
        public int m_MageItemId_4;                                 //  法师对应的道具Id
        public int m_GunnerItemId_4;                               //  枪手对应的道具Id
        public int m_ItemNum_4;                                    //  道具的数目
        public float m_ItemProbality_4;                                //  道具的概率
        public float m_ItemFactor_4;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_5;                              //  战士对应的道具Id
        public int m_RogueItemId_5;                                //  游侠对应的道具Id
        public int m_MageItemId_5;                                 //  法师对应的道具Id
        public int m_GunnerItemId_5;                               //  枪手对应的道具Id
        public int m_ItemNum_5;                                    //  道具的数目
        public float m_ItemProbality_5;                                //  道具的概率
        public float m_ItemFactor_5;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_6;                              //  战士对应的道具Id
        public int m_RogueItemId_6;                                //  游侠对应的道具Id
        public int m_MageItemId_6;                                 //  法师对应的道具Id
        public int m_GunnerItemId_6;                               //  枪手对应的道具Id
        public int m_ItemNum_6;                                    //  道具的数目
        public float m_ItemProbality_6;                                //  道具的概率
        public float m_ItemFactor_6;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_7;                              //  战士对应的道具Id
        public int m_RogueItemId_7;                                //  游侠对应的道具Id
        public int m_MageItemId_7;                                 //  法师对应的道具Id
        public int m_GunnerItemId_7;                               //  枪手对应的道具Id
        public int m_ItemNum_7;                                    //  道具的数目
        public float m_ItemProbality_7;                                //  道具的概率
        public float m_ItemFactor_7;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_8;                              //  战士对应的道具Id
        public int m_RogueItemId_8;                                //  游侠对应的道具Id
        public int m_MageItemId_8;                                 //  法师对应的道具Id
        public int m_GunnerItemId_8;                               //  枪手对应的道具Id
        public int m_ItemNum_8;                                    //  道具的数目
        public float m_ItemProbality_8;                                //  道具的概率
        public float m_ItemFactor_8;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_9;                              //  战士对应的道具Id
        public int m_RogueItemId_9;                                //  游侠对应的道具Id
        public int m_MageItemId_9;                                 //  法师对应的道具Id
        public int m_GunnerItemId_9;                               //  枪手对应的道具Id
        public int m_ItemNum_9;                                    //  道具的数目
        public float m_ItemProbality_9;                                //  道具的概率
        public float m_ItemFactor_9;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_10;                              //  战士对应的道具Id
        public int m_RogueItemId_10;                                //  游侠对应的道具Id
        public int m_MageItemId_10;                                 //  法师对应的道具Id
        public int m_GunnerItemId_10;                               //  枪手对应的道具Id
        public int m_ItemNum_10;                                    //  道具的数目
        public float m_ItemProbality_10;                                //  道具的概率
        public float m_ItemFactor_10;                                   //  财富值对道具的概率影响因子

        public int m_WarriorItemId_11;                              //  战士对应的道具Id
        public int m_RogueItemId_11;                                //  游侠对应的道具Id
        public int m_MageItemId_11;                                 //  法师对应的道具Id
        public int m_GunnerItemId_11;                               //  枪手对应的道具Id
        public int m_ItemNum_11;                                    //  道具的数目
        public float m_ItemProbality_11;                                //  道具的概率
        public float m_ItemFactor_11;                                   //  财富值对道具的概率影响因子

        /// <summary>
        /// Slot 12 is the last. Both loaders, AddToBinary, DataRecord and each ExtractValues call
        /// handle exactly twelve slots. A thirteenth slot would need a field here, a read in both
        /// loaders, a write in AddToBinary, a DataRecord field and one more argument in every slot
        /// call.
        /// </summary>
        public int m_WarriorItemId_12;                              //  战士对应的道具Id
        public int m_RogueItemId_12;                                //  游侠对应的道具Id
        public int m_MageItemId_12;                                 //  法师对应的道具Id
        public int m_GunnerItemId_12;                               //  枪手对应的道具Id
        public int m_ItemNum_12;                                    //  道具的数目
        public float m_ItemProbality_12;                                //  道具的概率
        public float m_ItemFactor_12;                                   //  财富值对道具的概率影响因子

        #endregion

        /// <summary>
        /// This view is handed out as a BaseAwardConfig. PropertyProcForLoad creates it at the end
        /// of each load, so it is null on an object that has not been loaded.
        /// </summary>
        public BaseAwardConfig m_AwardConfig;
        #region  组合配置
        /// <summary>
        /// Holds the draw count per bag, at index 0 up to m_DropBagCount minus 1. It is filled from
        /// m_DropNum0, m_DropNum1 and m_DropNum2.
        /// </summary>
        public List<int> m_DropCountList;
        /// <summary>
        /// Holds the id list per bag, at the same indexes as m_DropCountList. It is filled from
        /// m_DropBag0, m_DropBag1 and m_DropBag2.
        /// </summary>
        public List<List<int>> m_DropBagList;

        /// <summary>
        /// Holds the per-slot item ids for one class, and GetItemIdListByHeroId returns it as is.
        /// Entry i comes from the same slot as entry i of the amounts from GetItemCountList.
        /// </summary>
        public List<int> m_WarriorItemId;
        public List<int> m_RogueItemId;
        public List<int> m_MageItemId;
        public List<int> m_GunnerItemId;
        /// <summary>
        /// Holds the per-slot multipliers read by GetItemCountList, taken from m_ItemNum_1 onward.
        /// </summary>
        public List<int> m_ItemCount;
        /// <summary>
        /// Holds the per-slot base probabilities. GetItemCountList indexes it together with
        /// m_ItemFactor and m_ItemCount.
        /// </summary>
        public List<float> m_ItemProbality;
        /// <summary>
        /// Holds the per-slot score factors. Each is applied per 1000 points of score in
        /// GetItemCountList.
        /// </summary>
        public List<float> m_ItemFactor;
        #endregion
        #region  加载
        /// <summary>
        /// Fills every flat field from a text row by column name, giving 0, 0f, an empty string or
        /// a null list as the fallback, and then derives the lists. It returns true on every path,
        /// so the result never shows whether a column was absent or just zero.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            m_AwardId = DBCUtil.ExtractNumeric<int>(node, "awardId", 0);
            m_Dic = DBCUtil.ExtractString(node, "dic", "");
            m_OpNum = DBCUtil.ExtractNumeric<int>(node, "opNum", 0);
            m_RollNum = DBCUtil.ExtractNumeric<int>(node, "rollNum", 0);
            m_Difficulty = DBCUtil.ExtractNumeric<int>(node, "Difficulty", 0);
            m_Describe = DBCUtil.ExtractNumeric<int>(node, "describe", 0);

            m_DropOutMoney = DBCUtil.ExtractNumeric<int>(node, "dropOutMoney", 0);
            m_MoneyProbality = DBCUtil.ExtractNumeric<float>(node, "moneyProbality", 0f);
            m_MoneyFactor = DBCUtil.ExtractNumeric<float>(node, "moneyFactor", 0f);
            m_DropOutGold = DBCUtil.ExtractNumeric<int>(node, "dropOutGold", 0);
            m_GoldProbality = DBCUtil.ExtractNumeric<float>(node, "goldProbality", 0f);
            m_GoldFactor = DBCUtil.ExtractNumeric<float>(node, "goldFactor", 0f);

            // These counts decide how many of the bag and slot values below PropertyProcForLoad
            // takes into the lists. Nothing reads them before that call.
            m_DropOutItemNum = DBCUtil.ExtractNumeric<int>(node, "dropOutItemNum", 0);
            m_DropBagCount = DBCUtil.ExtractNumeric<int>(node, "dropBagCount", 0);
            // Each bag pairs a draw count with an id list, read in bag order 0, 1, 2.
            m_DropNum0 = DBCUtil.ExtractNumeric<int>(node, "dropNum0", 0);
            m_DropBag0 = DBCUtil.ExtractNumericList<int>(node, "dropBag0", null);
            m_DropNum1 = DBCUtil.ExtractNumeric<int>(node, "dropNum1", 0);
            m_DropBag1 = DBCUtil.ExtractNumericList<int>(node, "dropBag1", null);
            m_DropNum2 = DBCUtil.ExtractNumeric<int>(node, "dropNum2", 0);
            m_DropBag2 = DBCUtil.ExtractNumericList<int>(node, "dropBag2", null);

            // Slot columns are named with a suffix from _1 to _12 and read into the matching
            // suffixed fields.
            m_WarriorItemId_1 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_1", 0);
            m_RogueItemId_1 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_1", 0);
            m_MageItemId_1 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_1", 0);
            m_GunnerItemId_1 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_1", 0);
            m_ItemNum_1 = DBCUtil.ExtractNumeric<int>(node, "itemNum_1", 0);
            m_ItemProbality_1 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_1", 0f);
            m_ItemFactor_1 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_1", 0f);

            m_WarriorItemId_2 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_2", 0);
            m_RogueItemId_2 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_2", 0);
            m_MageItemId_2 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_2", 0);
            m_GunnerItemId_2 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_2", 0);
            m_ItemNum_2 = DBCUtil.ExtractNumeric<int>(node, "itemNum_2", 0);
            m_ItemProbality_2 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_2", 0f);
            m_ItemFactor_2 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_2", 0f);

            m_WarriorItemId_3 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_3", 0);
            m_RogueItemId_3 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_3", 0);
            m_MageItemId_3 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_3", 0);
            m_GunnerItemId_3 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_3", 0);
            m_ItemNum_3 = DBCUtil.ExtractNumeric<int>(node, "itemNum_3", 0);
            m_ItemProbality_3 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_3", 0f);
            m_ItemFactor_3 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_3", 0f);

            m_WarriorItemId_4 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_4", 0);
            m_RogueItemId_4 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_4", 0);
            m_MageItemId_4 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_4", 0);
            m_GunnerItemId_4 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_4", 0);
            m_ItemNum_4 = DBCUtil.ExtractNumeric<int>(node, "itemNum_4", 0);
            m_ItemProbality_4 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_4", 0f);
            m_ItemFactor_4 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_4", 0f);

            m_WarriorItemId_5 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_5", 0);
            m_RogueItemId_5 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_5", 0);
            m_MageItemId_5 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_5", 0);
            m_GunnerItemId_5 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_5", 0);
            m_ItemNum_5 = DBCUtil.ExtractNumeric<int>(node, "itemNum_5", 0);
            m_ItemProbality_5 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_5", 0f);
            m_ItemFactor_5 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_5", 0f);

            m_WarriorItemId_6 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_6", 0);
            m_RogueItemId_6 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_6", 0);
            m_MageItemId_6 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_6", 0);
            m_GunnerItemId_6 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_6", 0);
            m_ItemNum_6 = DBCUtil.ExtractNumeric<int>(node, "itemNum_6", 0);
            m_ItemProbality_6 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_6", 0f);
            m_ItemFactor_6 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_6", 0f);

            m_WarriorItemId_7 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_7", 0);
            m_RogueItemId_7 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_7", 0);
            m_MageItemId_7 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_7", 0);
            m_GunnerItemId_7 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_7", 0);
            m_ItemNum_7 = DBCUtil.ExtractNumeric<int>(node, "itemNum_7", 0);
            m_ItemProbality_7 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_7", 0f);
            m_ItemFactor_7 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_7", 0f);

            m_WarriorItemId_8 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_8", 0);
            m_RogueItemId_8 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_8", 0);
            m_MageItemId_8 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_8", 0);
            m_GunnerItemId_8 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_8", 0);
            m_ItemNum_8 = DBCUtil.ExtractNumeric<int>(node, "itemNum_8", 0);
            m_ItemProbality_8 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_8", 0f);
            m_ItemFactor_8 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_8", 0f);

            m_WarriorItemId_9 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_9", 0);
            m_RogueItemId_9 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_9", 0);
            m_MageItemId_9 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_9", 0);
            m_GunnerItemId_9 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_9", 0);
            m_ItemNum_9 = DBCUtil.ExtractNumeric<int>(node, "itemNum_9", 0);
            m_ItemProbality_9 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_9", 0f);
            m_ItemFactor_9 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_9", 0f);

            m_WarriorItemId_10 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_10", 0);
            m_RogueItemId_10 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_10", 0);
            m_MageItemId_10 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_10", 0);
            m_GunnerItemId_10 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_10", 0);
            m_ItemNum_10 = DBCUtil.ExtractNumeric<int>(node, "itemNum_10", 0);
            m_ItemProbality_10 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_10", 0f);
            m_ItemFactor_10 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_10", 0f);

            m_WarriorItemId_11 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_11", 0);
            m_RogueItemId_11 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_11", 0);
            m_MageItemId_11 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_11", 0);
            m_GunnerItemId_11 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_11", 0);
            m_ItemNum_11 = DBCUtil.ExtractNumeric<int>(node, "itemNum_11", 0);
            m_ItemProbality_11 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_11", 0f);
            m_ItemFactor_11 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_11", 0f);

            m_WarriorItemId_12 = DBCUtil.ExtractNumeric<int>(node, "warriorItemId_12", 0);
            m_RogueItemId_12 = DBCUtil.ExtractNumeric<int>(node, "rogueItemId_12", 0);
            m_MageItemId_12 = DBCUtil.ExtractNumeric<int>(node, "mageItemId_12", 0);
            m_GunnerItemId_12 = DBCUtil.ExtractNumeric<int>(node, "gunnerItemId_12", 0);
            m_ItemNum_12 = DBCUtil.ExtractNumeric<int>(node, "itemNum_12", 0);
            m_ItemProbality_12 = DBCUtil.ExtractNumeric<float>(node, "itemProbality_12", 0f);
            m_ItemFactor_12 = DBCUtil.ExtractNumeric<float>(node, "itemFactor_12", 0f);

            // This must run after every assignment above. It packs the flat fields into the lists
            // and creates m_AwardConfig, so calling it earlier would pack zeros and nulls.
            PropertyProcForLoad();
            return true;
        }

        /// <summary>
        /// Loads the same fields from position index of a binary table. The row is first copied
        /// into a DataRecord, and then each value is read through DBCUtil with that table. The
        /// fallbacks match CollectDataFromDBC, and the method also returns true on every path.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // index must be a valid position in table.Records, because GetDataRecord indexes
            // Records directly.
            DataRecord record = GetDataRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.Id, 0);
            m_AwardId = DBCUtil.ExtractInt(table, record.AwardId, 0);
            // Dic in the record is an int, not text. ExtractString turns it back into a string
            // using the table passed here.
            m_Dic = DBCUtil.ExtractString(table, record.Dic, "");
            m_OpNum = DBCUtil.ExtractInt(table, record.OpNum, 0);
            m_RollNum = DBCUtil.ExtractInt(table, record.RollNum, 0);
            m_Difficulty = DBCUtil.ExtractInt(table, record.Difficulty, 0);
            m_Describe = DBCUtil.ExtractInt(table, record.Describe, 0);

            m_DropOutMoney = DBCUtil.ExtractInt(table, record.DropOutMoney, 0);
            m_MoneyProbality = DBCUtil.ExtractFloat(table, record.MoneyProbality, 0f);
            m_MoneyFactor = DBCUtil.ExtractFloat(table, record.MoneyFactor, 0f);
            m_DropOutGold = DBCUtil.ExtractInt(table, record.DropOutGold, 0);
            m_GoldProbality = DBCUtil.ExtractFloat(table, record.GoldProbality, 0f);
            m_GoldFactor = DBCUtil.ExtractFloat(table, record.GoldFactor, 0f);

            m_DropOutItemNum = DBCUtil.ExtractInt(table, record.DropOutItemNum, 0);
            m_DropBagCount = DBCUtil.ExtractInt(table, record.DropBagCount, 0);
            m_DropNum0 = DBCUtil.ExtractInt(table, record.DropNum0, 0);
            // The bag columns are held as an int in the record and turned back into a List<int> by
            // ExtractIntList. The null fallback matches the text loader.
            m_DropBag0 = DBCUtil.ExtractIntList(table, record.DropBag0, null);
            m_DropNum1 = DBCUtil.ExtractInt(table, record.DropNum1, 0);
            m_DropBag1 = DBCUtil.ExtractIntList(table, record.DropBag1, null);
            m_DropNum2 = DBCUtil.ExtractInt(table, record.DropNum2, 0);
            m_DropBag2 = DBCUtil.ExtractIntList(table, record.DropBag2, null);

            // The per-slot reads follow the DataRecord field order, seven fields per slot.
            m_WarriorItemId_1 = DBCUtil.ExtractInt(table, record.WarriorItemId_1, 0);
            m_RogueItemId_1 = DBCUtil.ExtractInt(table, record.RogueItemId_1, 0);
            m_MageItemId_1 = DBCUtil.ExtractInt(table, record.MageItemId_1, 0);
            m_GunnerItemId_1 = DBCUtil.ExtractInt(table, record.GunnerItemId_1, 0);
            m_ItemNum_1 = DBCUtil.ExtractInt(table, record.ItemNum_1, 0);
            m_ItemProbality_1 = DBCUtil.ExtractFloat(table, record.ItemProbality_1, 0f);
            m_ItemFactor_1 = DBCUtil.ExtractFloat(table, record.ItemFactor_1, 0f);

            m_WarriorItemId_2 = DBCUtil.ExtractInt(table, record.WarriorItemId_2, 0);
            m_RogueItemId_2 = DBCUtil.ExtractInt(table, record.RogueItemId_2, 0);
            m_MageItemId_2 = DBCUtil.ExtractInt(table, record.MageItemId_2, 0);
            m_GunnerItemId_2 = DBCUtil.ExtractInt(table, record.GunnerItemId_2, 0);
            m_ItemNum_2 = DBCUtil.ExtractInt(table, record.ItemNum_2, 0);
            m_ItemProbality_2 = DBCUtil.ExtractFloat(table, record.ItemProbality_2, 0f);
            m_ItemFactor_2 = DBCUtil.ExtractFloat(table, record.ItemFactor_2, 0f);

            m_WarriorItemId_3 = DBCUtil.ExtractInt(table, record.WarriorItemId_3, 0);
            m_RogueItemId_3 = DBCUtil.ExtractInt(table, record.RogueItemId_3, 0);
            m_MageItemId_3 = DBCUtil.ExtractInt(table, record.MageItemId_3, 0);
            m_GunnerItemId_3 = DBCUtil.ExtractInt(table, record.GunnerItemId_3, 0);
            m_ItemNum_3 = DBCUtil.ExtractInt(table, record.ItemNum_3, 0);
            m_ItemProbality_3 = DBCUtil.ExtractFloat(table, record.ItemProbality_3, 0f);
            m_ItemFactor_3 = DBCUtil.ExtractFloat(table, record.ItemFactor_3, 0f);

            m_WarriorItemId_4 = DBCUtil.ExtractInt(table, record.WarriorItemId_4, 0);
            m_RogueItemId_4 = DBCUtil.ExtractInt(table, record.RogueItemId_4, 0);
            m_MageItemId_4 = DBCUtil.ExtractInt(table, record.MageItemId_4, 0);
            m_GunnerItemId_4 = DBCUtil.ExtractInt(table, record.GunnerItemId_4, 0);
            m_ItemNum_4 = DBCUtil.ExtractInt(table, record.ItemNum_4, 0);
            m_ItemProbality_4 = DBCUtil.ExtractFloat(table, record.ItemProbality_4, 0f);
            m_ItemFactor_4 = DBCUtil.ExtractFloat(table, record.ItemFactor_4, 0f);

            m_WarriorItemId_5 = DBCUtil.ExtractInt(table, record.WarriorItemId_5, 0);
            m_RogueItemId_5 = DBCUtil.ExtractInt(table, record.RogueItemId_5, 0);
            m_MageItemId_5 = DBCUtil.ExtractInt(table, record.MageItemId_5, 0);
            m_GunnerItemId_5 = DBCUtil.ExtractInt(table, record.GunnerItemId_5, 0);
            m_ItemNum_5 = DBCUtil.ExtractInt(table, record.ItemNum_5, 0);
            m_ItemProbality_5 = DBCUtil.ExtractFloat(table, record.ItemProbality_5, 0f);
            m_ItemFactor_5 = DBCUtil.ExtractFloat(table, record.ItemFactor_5, 0f);

            m_WarriorItemId_6 = DBCUtil.ExtractInt(table, record.WarriorItemId_6, 0);
            m_RogueItemId_6 = DBCUtil.ExtractInt(table, record.RogueItemId_6, 0);
            m_MageItemId_6 = DBCUtil.ExtractInt(table, record.MageItemId_6, 0);
            m_GunnerItemId_6 = DBCUtil.ExtractInt(table, record.GunnerItemId_6, 0);
            m_ItemNum_6 = DBCUtil.ExtractInt(table, record.ItemNum_6, 0);
            m_ItemProbality_6 = DBCUtil.ExtractFloat(table, record.ItemProbality_6, 0f);
            m_ItemFactor_6 = DBCUtil.ExtractFloat(table, record.ItemFactor_6, 0f);

            m_WarriorItemId_7 = DBCUtil.ExtractInt(table, record.WarriorItemId_7, 0);
            m_RogueItemId_7 = DBCUtil.ExtractInt(table, record.RogueItemId_7, 0);
            m_MageItemId_7 = DBCUtil.ExtractInt(table, record.MageItemId_7, 0);
            m_GunnerItemId_7 = DBCUtil.ExtractInt(table, record.GunnerItemId_7, 0);
            m_ItemNum_7 = DBCUtil.ExtractInt(table, record.ItemNum_7, 0);
            m_ItemProbality_7 = DBCUtil.ExtractFloat(table, record.ItemProbality_7, 0f);
            m_ItemFactor_7 = DBCUtil.ExtractFloat(table, record.ItemFactor_7, 0f);

            m_WarriorItemId_8 = DBCUtil.ExtractInt(table, record.WarriorItemId_8, 0);
            m_RogueItemId_8 = DBCUtil.ExtractInt(table, record.RogueItemId_8, 0);
            m_MageItemId_8 = DBCUtil.ExtractInt(table, record.MageItemId_8, 0);
            m_GunnerItemId_8 = DBCUtil.ExtractInt(table, record.GunnerItemId_8, 0);
            m_ItemNum_8 = DBCUtil.ExtractInt(table, record.ItemNum_8, 0);
            m_ItemProbality_8 = DBCUtil.ExtractFloat(table, record.ItemProbality_8, 0f);
            m_ItemFactor_8 = DBCUtil.ExtractFloat(table, record.ItemFactor_8, 0f);

            m_WarriorItemId_9 = DBCUtil.ExtractInt(table, record.WarriorItemId_9, 0);
            m_RogueItemId_9 = DBCUtil.ExtractInt(table, record.RogueItemId_9, 0);
            m_MageItemId_9 = DBCUtil.ExtractInt(table, record.MageItemId_9, 0);
            m_GunnerItemId_9 = DBCUtil.ExtractInt(table, record.GunnerItemId_9, 0);
            m_ItemNum_9 = DBCUtil.ExtractInt(table, record.ItemNum_9, 0);
            m_ItemProbality_9 = DBCUtil.ExtractFloat(table, record.ItemProbality_9, 0f);
            m_ItemFactor_9 = DBCUtil.ExtractFloat(table, record.ItemFactor_9, 0f);

            m_WarriorItemId_10 = DBCUtil.ExtractInt(table, record.WarriorItemId_10, 0);
            m_RogueItemId_10 = DBCUtil.ExtractInt(table, record.RogueItemId_10, 0);
            m_MageItemId_10 = DBCUtil.ExtractInt(table, record.MageItemId_10, 0);
            m_GunnerItemId_10 = DBCUtil.ExtractInt(table, record.GunnerItemId_10, 0);
            m_ItemNum_10 = DBCUtil.ExtractInt(table, record.ItemNum_10, 0);
            m_ItemProbality_10 = DBCUtil.ExtractFloat(table, record.ItemProbality_10, 0f);
            m_ItemFactor_10 = DBCUtil.ExtractFloat(table, record.ItemFactor_10, 0f);

            m_WarriorItemId_11 = DBCUtil.ExtractInt(table, record.WarriorItemId_11, 0);
            m_RogueItemId_11 = DBCUtil.ExtractInt(table, record.RogueItemId_11, 0);
            m_MageItemId_11 = DBCUtil.ExtractInt(table, record.MageItemId_11, 0);
            m_GunnerItemId_11 = DBCUtil.ExtractInt(table, record.GunnerItemId_11, 0);
            m_ItemNum_11 = DBCUtil.ExtractInt(table, record.ItemNum_11, 0);
            m_ItemProbality_11 = DBCUtil.ExtractFloat(table, record.ItemProbality_11, 0f);
            m_ItemFactor_11 = DBCUtil.ExtractFloat(table, record.ItemFactor_11, 0f);

            m_WarriorItemId_12 = DBCUtil.ExtractInt(table, record.WarriorItemId_12, 0);
            m_RogueItemId_12 = DBCUtil.ExtractInt(table, record.RogueItemId_12, 0);
            m_MageItemId_12 = DBCUtil.ExtractInt(table, record.MageItemId_12, 0);
            m_GunnerItemId_12 = DBCUtil.ExtractInt(table, record.GunnerItemId_12, 0);
            m_ItemNum_12 = DBCUtil.ExtractInt(table, record.ItemNum_12, 0);
            m_ItemProbality_12 = DBCUtil.ExtractFloat(table, record.ItemProbality_12, 0f);
            m_ItemFactor_12 = DBCUtil.ExtractFloat(table, record.ItemFactor_12, 0f);

            // This runs last for the same reason as in the text loader: the lists are built from
            // the flat fields just read.
            PropertyProcForLoad();
            return true;
        }
        /// <summary>
        /// Serialises the flat fields into one DataRecord and appends its bytes to table.Records.
        /// CollectDataFromBinary later reads the row back by its position in Records. The packed
        /// lists and m_AwardConfig are not written, because loading rebuilds them from the flat
        /// fields.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // SetValue turns each value into what the record field holds, with the same fallback
            // as the loaders. For m_Dic and the three bag lists the record field is an int
            // produced with the table, which is why reading back takes the same table.
            byte[] dataArray = BuildRowData(new DataRecord
            {
                Id = DBCUtil.SetValue(table, m_Id, 0),
                AwardId = DBCUtil.SetValue(table, m_AwardId, 0),
                Dic = DBCUtil.SetValue(table, m_Dic, ""),
                OpNum = DBCUtil.SetValue(table, m_OpNum, 0),
                RollNum = DBCUtil.SetValue(table, m_RollNum, 0),
                Difficulty = DBCUtil.SetValue(table, m_Difficulty, 0),
                Describe = DBCUtil.SetValue(table, m_Describe, 0),
                DropOutMoney = DBCUtil.SetValue(table, m_DropOutMoney, 0),
                MoneyProbality = DBCUtil.SetValue(table, m_MoneyProbality, 0f),
                MoneyFactor = DBCUtil.SetValue(table, m_MoneyFactor, 0f),
                DropOutGold = DBCUtil.SetValue(table, m_DropOutGold, 0),
                GoldProbality = DBCUtil.SetValue(table, m_GoldProbality, 0f),
                GoldFactor = DBCUtil.SetValue(table, m_GoldFactor, 0f),
                DropOutItemNum = DBCUtil.SetValue(table, m_DropOutItemNum, 0),
                DropBagCount = DBCUtil.SetValue(table, m_DropBagCount, 0),
                DropNum0 = DBCUtil.SetValue(table, m_DropNum0, 0),
                DropBag0 = DBCUtil.SetValue(table, m_DropBag0, null),
                DropNum1 = DBCUtil.SetValue(table, m_DropNum1, 0),
                DropBag1 = DBCUtil.SetValue(table, m_DropBag1, null),
                DropNum2 = DBCUtil.SetValue(table, m_DropNum2, 0),
                DropBag2 = DBCUtil.SetValue(table, m_DropBag2, null),
                WarriorItemId_1 = DBCUtil.SetValue(table, m_WarriorItemId_1, 0),
                RogueItemId_1 = DBCUtil.SetValue(table, m_RogueItemId_1, 0),
                MageItemId_1 = DBCUtil.SetValue(table, m_MageItemId_1, 0),
                GunnerItemId_1 = DBCUtil.SetValue(table, m_GunnerItemId_1, 0),
                ItemNum_1 = DBCUtil.SetValue(table, m_ItemNum_1, 0),
                ItemProbality_1 = DBCUtil.SetValue(table, m_ItemProbality_1, 0f),
                ItemFactor_1 = DBCUtil.SetValue(table, m_ItemFactor_1, 0f),
                WarriorItemId_2 = DBCUtil.SetValue(table, m_WarriorItemId_2, 0),
                RogueItemId_2 = DBCUtil.SetValue(table, m_RogueItemId_2, 0),
                MageItemId_2 = DBCUtil.SetValue(table, m_MageItemId_2, 0),
                GunnerItemId_2 = DBCUtil.SetValue(table, m_GunnerItemId_2, 0),
                ItemNum_2 = DBCUtil.SetValue(table, m_ItemNum_2, 0),
                ItemProbality_2 = DBCUtil.SetValue(table, m_ItemProbality_2, 0f),
                ItemFactor_2 = DBCUtil.SetValue(table, m_ItemFactor_2, 0f),
                WarriorItemId_3 = DBCUtil.SetValue(table, m_WarriorItemId_3, 0),
                RogueItemId_3 = DBCUtil.SetValue(table, m_RogueItemId_3, 0),
                MageItemId_3 = DBCUtil.SetValue(table, m_MageItemId_3, 0),
                GunnerItemId_3 = DBCUtil.SetValue(table, m_GunnerItemId_3, 0),
                ItemNum_3 = DBCUtil.SetValue(table, m_ItemNum_3, 0),
                ItemProbality_3 = DBCUtil.SetValue(table, m_ItemProbality_3, 0f),
                ItemFactor_3 = DBCUtil.SetValue(table, m_ItemFactor_3, 0f),
                WarriorItemId_4 = DBCUtil.SetValue(table, m_WarriorItemId_4, 0),
                RogueItemId_4 = DBCUtil.SetValue(table, m_RogueItemId_4, 0),
                MageItemId_4 = DBCUtil.SetValue(table, m_MageItemId_4, 0),
                GunnerItemId_4 = DBCUtil.SetValue(table, m_GunnerItemId_4, 0),
                ItemNum_4 = DBCUtil.SetValue(table, m_ItemNum_4, 0),
                ItemProbality_4 = DBCUtil.SetValue(table, m_ItemProbality_4, 0f),
                ItemFactor_4 = DBCUtil.SetValue(table, m_ItemFactor_4, 0f),
                WarriorItemId_5 = DBCUtil.SetValue(table, m_WarriorItemId_5, 0),
                RogueItemId_5 = DBCUtil.SetValue(table, m_RogueItemId_5, 0),
                MageItemId_5 = DBCUtil.SetValue(table, m_MageItemId_5, 0),
                GunnerItemId_5 = DBCUtil.SetValue(table, m_GunnerItemId_5, 0),
                ItemNum_5 = DBCUtil.SetValue(table, m_ItemNum_5, 0),
                ItemProbality_5 = DBCUtil.SetValue(table, m_ItemProbality_5, 0f),
                ItemFactor_5 = DBCUtil.SetValue(table, m_ItemFactor_5, 0f),
                WarriorItemId_6 = DBCUtil.SetValue(table, m_WarriorItemId_6, 0),
                RogueItemId_6 = DBCUtil.SetValue(table, m_RogueItemId_6, 0),
                MageItemId_6 = DBCUtil.SetValue(table, m_MageItemId_6, 0),
                GunnerItemId_6 = DBCUtil.SetValue(table, m_GunnerItemId_6, 0),
                ItemNum_6 = DBCUtil.SetValue(table, m_ItemNum_6, 0),
                ItemProbality_6 = DBCUtil.SetValue(table, m_ItemProbality_6, 0f),
                ItemFactor_6 = DBCUtil.SetValue(table, m_ItemFactor_6, 0f),
                WarriorItemId_7 = DBCUtil.SetValue(table, m_WarriorItemId_7, 0),
                RogueItemId_7 = DBCUtil.SetValue(table, m_RogueItemId_7, 0),
                MageItemId_7 = DBCUtil.SetValue(table, m_MageItemId_7, 0),
                GunnerItemId_7 = DBCUtil.SetValue(table, m_GunnerItemId_7, 0),
                ItemNum_7 = DBCUtil.SetValue(table, m_ItemNum_7, 0),
                ItemProbality_7 = DBCUtil.SetValue(table, m_ItemProbality_7, 0f),
                ItemFactor_7 = DBCUtil.SetValue(table, m_ItemFactor_7, 0f),
                WarriorItemId_8 = DBCUtil.SetValue(table, m_WarriorItemId_8, 0),
                RogueItemId_8 = DBCUtil.SetValue(table, m_RogueItemId_8, 0),
                MageItemId_8 = DBCUtil.SetValue(table, m_MageItemId_8, 0),
                GunnerItemId_8 = DBCUtil.SetValue(table, m_GunnerItemId_8, 0),
                ItemNum_8 = DBCUtil.SetValue(table, m_ItemNum_8, 0),
                ItemProbality_8 = DBCUtil.SetValue(table, m_ItemProbality_8, 0f),
                ItemFactor_8 = DBCUtil.SetValue(table, m_ItemFactor_8, 0f),
                WarriorItemId_9 = DBCUtil.SetValue(table, m_WarriorItemId_9, 0),
                RogueItemId_9 = DBCUtil.SetValue(table, m_RogueItemId_9, 0),
                MageItemId_9 = DBCUtil.SetValue(table, m_MageItemId_9, 0),
                GunnerItemId_9 = DBCUtil.SetValue(table, m_GunnerItemId_9, 0),
                ItemNum_9 = DBCUtil.SetValue(table, m_ItemNum_9, 0),
                ItemProbality_9 = DBCUtil.SetValue(table, m_ItemProbality_9, 0f),
                ItemFactor_9 = DBCUtil.SetValue(table, m_ItemFactor_9, 0f),
                WarriorItemId_10 = DBCUtil.SetValue(table, m_WarriorItemId_10, 0),
                RogueItemId_10 = DBCUtil.SetValue(table, m_RogueItemId_10, 0),
                MageItemId_10 = DBCUtil.SetValue(table, m_MageItemId_10, 0),
                GunnerItemId_10 = DBCUtil.SetValue(table, m_GunnerItemId_10, 0),
                ItemNum_10 = DBCUtil.SetValue(table, m_ItemNum_10, 0),
                ItemProbality_10 = DBCUtil.SetValue(table, m_ItemProbality_10, 0f),
                ItemFactor_10 = DBCUtil.SetValue(table, m_ItemFactor_10, 0f),
                WarriorItemId_11 = DBCUtil.SetValue(table, m_WarriorItemId_11, 0),
                RogueItemId_11 = DBCUtil.SetValue(table, m_RogueItemId_11, 0),
                MageItemId_11 = DBCUtil.SetValue(table, m_MageItemId_11, 0),
                GunnerItemId_11 = DBCUtil.SetValue(table, m_GunnerItemId_11, 0),
                ItemNum_11 = DBCUtil.SetValue(table, m_ItemNum_11, 0),
                ItemProbality_11 = DBCUtil.SetValue(table, m_ItemProbality_11, 0f),
                ItemFactor_11 = DBCUtil.SetValue(table, m_ItemFactor_11, 0f),
                WarriorItemId_12 = DBCUtil.SetValue(table, m_WarriorItemId_12, 0),
                RogueItemId_12 = DBCUtil.SetValue(table, m_RogueItemId_12, 0),
                MageItemId_12 = DBCUtil.SetValue(table, m_MageItemId_12, 0),
                GunnerItemId_12 = DBCUtil.SetValue(table, m_GunnerItemId_12, 0),
                ItemNum_12 = DBCUtil.SetValue(table, m_ItemNum_12, 0),
                ItemProbality_12 = DBCUtil.SetValue(table, m_ItemProbality_12, 0f),
                ItemFactor_12 = DBCUtil.SetValue(table, m_ItemFactor_12, 0f)
            });
            // The row becomes a table record only here, after all SetValue calls above have run.
            table.Records.Add(dataArray);
        }
        /// <summary>
        /// Returns the id column value of this row.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }
        #endregion

        /// <summary>
        /// Reinterprets the bytes of one row as a DataRecord. The row must hold at least
        /// sizeof(DataRecord) bytes, which is 420 here: 105 fields of four bytes each, with no
        /// padding. Rows written by BuildRowData have exactly that size.
        /// </summary>
        private unsafe DataRecord GetDataRecord(BinaryTable table,int row)
        {
            // The row's byte array is taken as stored, without a length check.
            byte[] rowData = table.Records[row];
            DataRecord data;
            fixed (byte* pData = rowData)
            {
                // fixed pins the array so the garbage collector cannot move it while the pointer
                // is read. The dereference copies the whole struct into a local, so the returned
                // record does not refer to rowData.
                data = *(DataRecord*)pData;
            }
            return data;
        }
        /// <summary>
        /// Does the reverse of GetDataRecord. It allocates exactly sizeof(DataRecord) bytes and
        /// writes the struct into them through a pinned pointer, so the bytes follow the struct's
        /// field order. The byte order is the host's, the same as the read in GetDataRecord.
        /// </summary>
        private unsafe static byte[] BuildRowData(DataRecord data)
        {
            // With 105 four-byte fields this array is 420 bytes long.
            byte[] dataArray = new byte[sizeof(DataRecord)];
            fixed (byte* dataPtr = dataArray)
            {
                // Writing through the cast pointer fills all 420 bytes in one struct copy.
                DataRecord* structPtr = (DataRecord*)dataPtr;
                *structPtr = data;
            }
            return dataArray;
        }
        /// <summary>
        /// Picks the per-slot id list for the occupation value heroId. For the four listed
        /// occupation values it returns the stored list; for any other value it returns a new empty
        /// list.
        /// </summary>
        public List<int> GetItemIdListByHeroId(int heroId)
        {
            // This new list is returned only when heroId matches no case.
            List<int> itemIdList = new List<int>();
            switch (heroId)
            {
                case (int)OccupationType.Warrior:
                    // This returns the field itself, not a copy. A caller that adds to or clears
                    // the list changes it for every later caller of this config.
                    itemIdList = m_WarriorItemId;
                    break;
                case (int)OccupationType.Mage:
                    itemIdList = m_MageItemId;
                    break;
                case (int)OccupationType.Rogue:
                    itemIdList = m_RogueItemId;
                    break;
                case (int)OccupationType.Gunner:
                    itemIdList = m_GunnerItemId;
                    break;
            }
            return itemIdList;
        }
        /// <summary>
        /// Rolls an amount for each of the first m_DropOutItemNum slots and returns them in slot
        /// order, one entry per slot even when the amount is 0. userScore raises each slot's
        /// probability by its factor per 1000 points before the roll. With a positive factor,
        /// higher scores give higher expected amounts.
        /// </summary>
        public List<int> GetItemCountList(int userScore)
        {
            List<int> awardItemCountList = new List<int>();
            for (int i = 0; i < m_DropOutItemNum; i++)
            {
                // For probability 1.0, factor 0.5 and score 3000, this gives 1.0 + 0.5 * 3000 /
                // 1000 = 2.5. The product is a float before the division by 1000f, so no integer
                // truncation occurs.
                float itemProbality = m_ItemProbality[i] + m_ItemFactor[i] * userScore / 1000f;
                // The cast truncates toward zero. A value of 2.5 gives 2, and a value between 0
                // and 1 gives 0, which leaves only the fractional chance.
                int itemProbalityInt = (int)itemProbality;
                // The fractional part of itemProbality is a chance of one extra multiple: the draw
                // is k/100 for k in 0..99, and the extra unit is given when that draw is below
                // the fraction. Example: probability 0.5, factor 0.3, score 2000 gives 0.5 + 0.6 =
                // 1.1, so the integer part 1 is certain and one more unit comes with chance about
                // 0.1 (draws 0.00 to 0.09, ten of a hundred).
                int itemProbalityDot = (Helper.Random.Next(0,100)/100.0f >= (itemProbality - itemProbalityInt)) ? 0 : 1;
                // With a whole part of 2, an extra unit won and a count of 5, the slot yields (2 +
                // 1) * 5 = 15. Without the extra unit it yields 10.
                int itemCount = (itemProbalityInt + itemProbalityDot) * m_ItemCount[i];
                awardItemCountList.Add(itemCount);
            }
            return awardItemCountList;
        }
        /// <summary>
        /// Draws items from each active bag by weight and returns two parallel lists: entry i of
        /// itemIdList is the occupation's item id, and entry i of itemCountList is that config's
        /// ItemNum. Bags are handled in index order, and items within a bag in the order they were
        /// drawn. Each bag keeps its own selection, so the same config can come out of two bags.
        /// </summary>
        public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
        {
            // Both outputs are new lists on every call, so separate calls never share results.
            itemIdList = new List<int>();
            itemCountList = new List<int>();
            for (int dropId = 0; dropId < m_DropBagCount; dropId++)
            {
                List<int> m_DropItemList = m_DropBagList[dropId];
                // The selection starts empty for each bag, so the no-repeat rule holds only within
                // one bag.
                List<int> m_SelectItemList = new List<int>();
                // Each pass is one draw, and the limit is recomputed every time because drawn
                // items leave the pool. For example, with weights 10, 30 and 60 and two draws, if
                // the first draw takes the item weighted 60, the second draws from 0 to 39 over
                // the items weighted 10 and 30.
                for (int dropCount = 0; dropCount < m_DropCountList[dropId]; dropCount++)
                {
                    // GetWeightLimit must skip exactly the entries that the scan below skips: ids
                    // without a config and ids already selected. Otherwise the draw range and the
                    // cumulative sum would disagree.
                    int weightLimit = GetWeightLimit(m_DropItemList, m_SelectItemList);
                    // Random.Next(n) yields 0..n-1; with n of 0 it yields 0. Because the scan
                    // below matches on weightTotal > weightRandom, an item whose weight is 0 is
                    // never taken.
                    int weightRandom = Helper.Random.Next(weightLimit);
                    int weightTotal = 0;
                    for (int itemId = 0; itemId < m_DropItemList.Count; itemId++)
                    {
                        // An id with no AwardItemConfig adds no weight and cannot be drawn, which
                        // matches GetWeightLimit.
                        AwardItemConfig curItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[itemId]);
                        if (curItem == null)
                        {
                            continue;
                        }
                        // Contains matches by id. If a bag lists the same id twice, both entries
                        // add weight until it is drawn, which doubles its chance, and after that
                        // both entries are skipped.
                        if (m_SelectItemList.Contains(m_DropItemList[itemId]))//不抽取重复的道具
                        {
                            continue;
                        }
                        weightTotal += curItem.Weight;
                        // Cumulative pick: with remaining weights 10, 30, 60 the limit is 100, a
                        // draw of 9 stops on the first item and a draw of 10 on the second. If no
                        // item passes the draw, nothing is added for this roll.
                        if (weightTotal > weightRandom)
                        {
                            // Adding the id to the selection removes it from later draws in this
                            // bag, through both this scan and GetWeightLimit.
                            m_SelectItemList.Add(m_DropItemList[itemId]);
                            break;
                        }
                    }
                }
                // This second pass adds one output entry per drawn id, so each bag adds at most
                // m_DropCountList[dropId] entries.
                for (int itemId = 0; itemId < m_SelectItemList.Count; itemId++)
                {
                    // The config is looked up again here to read its per-class ids and ItemNum.
                    AwardItemConfig curItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_SelectItemList[itemId]);
                    if (curItem == null)
                    {
                        continue;
                    }
                    // This stays 0 when heroId matches no occupation. The entry is still added
                    // with the config's ItemNum.
                    int curItemId = 0;
                    switch (heroId)
                    {
                        case (int)OccupationType.Warrior:
                            curItemId = curItem.WarriorItemId;
                            break;
                        case (int)OccupationType.Mage:
                            curItemId = curItem.MageItemId;
                            break;
                        case (int)OccupationType.Rogue:
                            curItemId = curItem.RogueItemId;
                            break;
                        case (int)OccupationType.Gunner:
                            curItemId = curItem.GunnerItemId;
                            break;
                    }
                    itemIdList.Add(curItemId);
                    // The count is the config's own ItemNum. It is not scaled by score or by the
                    // number of draws.
                    itemCountList.Add(curItem.ItemNum);
                }
            }
        }

        /// <summary>
        /// Sums Weight over the bag entries that are not yet selected and have a config, giving the
        /// exclusive upper bound for the random draw. An empty bag, or one whose entries are all
        /// selected, gives 0.
        /// </summary>
        int GetWeightLimit(List<int> m_DropItemList, List<int> m_SelectItemList)
        {
            int weightLimit = 0;
            for (int i = 0; i < m_DropItemList.Count; i++)
            {
                // Selected ids are excluded by value, so every copy of a drawn id stops counting.
                if (m_SelectItemList.Contains(m_DropItemList[i]))
                {
                    continue;
                }
                // An id without a config adds nothing to the limit.
                AwardItemConfig curItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[i]);
                if (curItem == null)
                {
                    continue;
                }
                weightLimit += curItem.Weight;
            }
            return weightLimit;
        }

        /// <summary>
        /// Packs the flat columns into the lists read by the reward methods, then creates the
        /// BaseAwardConfig view. Each ExtractValues call gets the destination list, how many
        /// entries to take, and the candidate values in order: m_DropBagCount with three candidates
        /// for the bags, and m_DropOutItemNum with twelve for the slots.
        /// </summary>
        private void PropertyProcForLoad()
        {
            // The counts and the bag lists take the same count and the same bag order, so index d
            // in both refers to bag d.
            DBCUtil.ExtractValues(m_DropCountList, m_DropBagCount, m_DropNum0, m_DropNum1, m_DropNum2);
            DBCUtil.ExtractValues(m_DropBagList, m_DropBagCount, m_DropBag0, m_DropBag1, m_DropBag2);

            // All seven slot calls receive the same m_DropOutItemNum and the slot values from 1 to
            // 12 in order.
            DBCUtil.ExtractValues(m_WarriorItemId, m_DropOutItemNum, m_WarriorItemId_1, m_WarriorItemId_2, m_WarriorItemId_3, m_WarriorItemId_4, m_WarriorItemId_5, m_WarriorItemId_6,
                m_WarriorItemId_7, m_WarriorItemId_8, m_WarriorItemId_9, m_WarriorItemId_10, m_WarriorItemId_11, m_WarriorItemId_12);
            DBCUtil.ExtractValues(m_RogueItemId, m_DropOutItemNum, m_RogueItemId_1, m_RogueItemId_2, m_RogueItemId_3, m_RogueItemId_4, m_RogueItemId_5, m_RogueItemId_6,
                m_RogueItemId_7, m_RogueItemId_8, m_RogueItemId_9, m_RogueItemId_10, m_RogueItemId_11, m_RogueItemId_12);
            DBCUtil.ExtractValues(m_MageItemId, m_DropOutItemNum, m_MageItemId_1, m_MageItemId_2, m_MageItemId_3, m_MageItemId_4, m_MageItemId_5, m_MageItemId_6,
                m_MageItemId_7, m_MageItemId_8, m_MageItemId_9, m_MageItemId_10, m_MageItemId_11, m_MageItemId_12);
            DBCUtil.ExtractValues(m_GunnerItemId, m_DropOutItemNum, m_GunnerItemId_1, m_GunnerItemId_2, m_GunnerItemId_3, m_GunnerItemId_4, m_GunnerItemId_5, m_GunnerItemId_6,
                m_GunnerItemId_7, m_GunnerItemId_8, m_GunnerItemId_9, m_GunnerItemId_10, m_GunnerItemId_11, m_GunnerItemId_12);
            DBCUtil.ExtractValues(m_ItemCount, m_DropOutItemNum, m_ItemNum_1, m_ItemNum_2, m_ItemNum_3, m_ItemNum_4, m_ItemNum_5, m_ItemNum_6,
                              m_ItemNum_7, m_ItemNum_8, m_ItemNum_9, m_ItemNum_10, m_ItemNum_11, m_ItemNum_12);
            DBCUtil.ExtractValues(m_ItemProbality, m_DropOutItemNum, m_ItemProbality_1, m_ItemProbality_2, m_ItemProbality_3, m_ItemProbality_4, m_ItemProbality_5, m_ItemProbality_6,
                              m_ItemProbality_7, m_ItemProbality_8, m_ItemProbality_9, m_ItemProbality_10, m_ItemProbality_11, m_ItemProbality_12);
            DBCUtil.ExtractValues(m_ItemFactor, m_DropOutItemNum, m_ItemFactor_1, m_ItemFactor_2, m_ItemFactor_3, m_ItemFactor_4, m_ItemFactor_5, m_ItemFactor_6,
                m_ItemFactor_7, m_ItemFactor_8, m_ItemFactor_9, m_ItemFactor_10, m_ItemFactor_11, m_ItemFactor_12);

            // This is created after the lists are filled. It keeps a reference to this object, so
            // every call reads the current lists rather than a snapshot.
            m_AwardConfig = new MobaAwardAwardConfig(this);
        }
        #region  构造
        /// <summary>
        /// Creates the empty lists up front, so PropertyProcForLoad has places to fill. On a fresh
        /// object both counts are 0, so GetItemCountList and GetDropBagItem return empty lists,
        /// while m_AwardConfig stays null until a load.
        /// </summary>
        public MobaAwardConfig()
        {
            //DropCount
            m_DropCountList = new List<int>();
            // The outer list holds one inner id list per bag once loaded.
            m_DropBagList = new List<List<int>>();

            m_WarriorItemId = new List<int>();
            m_RogueItemId = new List<int>();
            m_MageItemId = new List<int>();
            m_GunnerItemId = new List<int>();
            m_ItemCount = new List<int>();
            m_ItemProbality = new List<float>();
            m_ItemFactor = new List<float>();
        }
        #endregion
        /// <summary>
        /// This adapter is handed out as m_AwardConfig. Each of its methods forwards to the owning
        /// object with the same arguments, so its results and randomness are those of the outer
        /// methods.
        /// </summary>
        class MobaAwardAwardConfig : BaseAwardConfig
        {
            /// <summary>
            /// Being readonly, this keeps the adapter bound to the config that created it.
            /// </summary>
            readonly MobaAwardConfig m_MobaAwardConfig;
            internal MobaAwardAwardConfig(MobaAwardConfig mobaAwardConfig)
            {
                m_MobaAwardConfig = mobaAwardConfig;
            }
            public List<int> GetItemIdListByHeroId(int heroId)
            {
                // This returns the owner's stored list, so the same sharing applies as in the
                // outer method.
                return m_MobaAwardConfig.GetItemIdListByHeroId(heroId);
            }
            public List<int> GetItemCountList(int userScore)
            {
                // Each call makes a new random roll through the owner.
                return m_MobaAwardConfig.GetItemCountList(userScore);
            }
            public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
            {
                // The out lists are the new lists created by the owner's method.
                m_MobaAwardConfig.GetDropBagItem(heroId, out itemIdList, out itemCountList);
            }
        }
        #region 紧致内存
        /// <summary>
        /// LayoutKind.Sequential keeps the declared field order, so a binary row reads back correctly
        /// with the same field list; adding, removing or retyping a field
        /// changes every stored row.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DataRecord
        {
            /// <summary>
            /// Every field is an int or a float of four bytes, so the fields sit back to back: Id
            /// is at offset 0, ItemFactor_12 at offset 416, and the total is 420 bytes.
            /// </summary>
            internal int Id;
            internal int AwardId;
            /// <summary>
            /// Dic is an int here although m_Dic is a string. The record stores the int that
            /// DBCUtil.SetValue returned for it.
            /// </summary>
            internal int Dic;
            internal int OpNum;
            internal int RollNum;
            internal int Difficulty;
            internal int Describe;
            internal int DropOutMoney;
            internal float MoneyProbality;
            internal float MoneyFactor;
            internal int DropOutGold;
            internal float GoldProbality;
            internal float GoldFactor;
            internal int DropOutItemNum;
            internal int DropBagCount;
            internal int DropNum0;
            /// <summary>
            /// The bag lists are stored the same way as Dic, as an int returned by SetValue with
            /// the table.
            /// </summary>
            internal int DropBag0;
            internal int DropNum1;
            internal int DropBag1;
            internal int DropNum2;
            internal int DropBag2;
            /// <summary>
            /// The slot fields follow in slot order, seven per slot. WarriorItemId_k starts at
            /// offset 84 + 28 * (k - 1), so slot 1 starts at 84 and slot 12 at 392.
            /// </summary>
            internal int WarriorItemId_1;
            internal int RogueItemId_1;
            internal int MageItemId_1;
            internal int GunnerItemId_1;
            internal int ItemNum_1;
            internal float ItemProbality_1;
            internal float ItemFactor_1;
            internal int WarriorItemId_2;
            internal int RogueItemId_2;
            internal int MageItemId_2;
            internal int GunnerItemId_2;
            internal int ItemNum_2;
            internal float ItemProbality_2;
            internal float ItemFactor_2;
            internal int WarriorItemId_3;
            internal int RogueItemId_3;
            internal int MageItemId_3;
            internal int GunnerItemId_3;
            internal int ItemNum_3;
            internal float ItemProbality_3;
            internal float ItemFactor_3;
            internal int WarriorItemId_4;
            internal int RogueItemId_4;
            internal int MageItemId_4;
            internal int GunnerItemId_4;
            internal int ItemNum_4;
            internal float ItemProbality_4;
            internal float ItemFactor_4;
            internal int WarriorItemId_5;
            internal int RogueItemId_5;
            internal int MageItemId_5;
            internal int GunnerItemId_5;
            internal int ItemNum_5;
            internal float ItemProbality_5;
            internal float ItemFactor_5;
            internal int WarriorItemId_6;
            internal int RogueItemId_6;
            internal int MageItemId_6;
            internal int GunnerItemId_6;
            internal int ItemNum_6;
            internal float ItemProbality_6;
            internal float ItemFactor_6;
            internal int WarriorItemId_7;
            internal int RogueItemId_7;
            internal int MageItemId_7;
            internal int GunnerItemId_7;
            internal int ItemNum_7;
            internal float ItemProbality_7;
            internal float ItemFactor_7;
            internal int WarriorItemId_8;
            internal int RogueItemId_8;
            internal int MageItemId_8;
            internal int GunnerItemId_8;
            internal int ItemNum_8;
            internal float ItemProbality_8;
            internal float ItemFactor_8;
            internal int WarriorItemId_9;
            internal int RogueItemId_9;
            internal int MageItemId_9;
            internal int GunnerItemId_9;
            internal int ItemNum_9;
            internal float ItemProbality_9;
            internal float ItemFactor_9;
            internal int WarriorItemId_10;
            internal int RogueItemId_10;
            internal int MageItemId_10;
            internal int GunnerItemId_10;
            internal int ItemNum_10;
            internal float ItemProbality_10;
            internal float ItemFactor_10;
            internal int WarriorItemId_11;
            internal int RogueItemId_11;
            internal int MageItemId_11;
            internal int GunnerItemId_11;
            internal int ItemNum_11;
            internal float ItemProbality_11;
            internal float ItemFactor_11;
            internal int WarriorItemId_12;
            internal int RogueItemId_12;
            internal int MageItemId_12;
            internal int GunnerItemId_12;
            internal int ItemNum_12;
            internal float ItemProbality_12;
            internal float ItemFactor_12;
        }
        #endregion
    }
}
