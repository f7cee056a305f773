/*
 * Holds one row of an attempt-award table, filled either from a DBC row by column name or from a
 * fixed 420-byte binary record, and able to append itself to a binary table as such a record. Both
 * Collect methods copy every column into the flat scalar fields and then call ExtractData, which
 * gathers the three drop-bag slots and the twelve per-item slots into the list fields and builds
 * the BaseAwardConfig wrapper. GetItemIdListByHeroId picks a per-class item id list,
 * GetItemCountList turns each slot's base value plus a score term into a whole count with a random
 * extra unit, and GetDropBagItem makes weighted draws without repeats from each bag, using weights
 * looked up through AwardItemConfigProvider. These reward methods work only from the lists and
 * counts, so they give empty results until a Collect method has run. BaseAwardConfigImpl forwards
 * the same three calls to the owning instance.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// The constructor only creates the empty list fields; a Collect method fills everything else,
    /// and AddToBinary writes the current field values back out, so a row read from a DBC file can
    /// be saved as a binary record and read back with CollectDataFromBinary.
    /// </summary>
    public sealed class AttemptAwardConfig : IData2
    {
        #region ISerializable Members
       
        
        /// <summary>
        /// Row key returned by GetId; read from the lowercase column "id" in the DBC path and from
        /// byte offset 0 of the record in the binary path.
        /// </summary>
        public int m_Id;                               //Id_重伤奖励id
        public int m_AwardId;                          //AwardID_本次奖励Id  
        /// <summary>
        /// Kept as a string here but as an int in the binary struct; the binary path turns that int
        /// back into text through DBCUtil and the table, and AddToBinary stores only the int
        /// SetValue returns, so the text itself is not inside the 420-byte record.
        /// </summary>
        public string m_Dic;                             //描述字典
        public int m_OpNum;                         //Op数量
        public int m_RollNum;                       
        public int m_Difficulty;                    //难度 
        public int m_Describe;                      //Describe
        public int m_DropOutMoney;
        public float m_MoneyProbality;
        public float m_MoneyFactor;
        /// <summary>
        /// Number of per-item slots in use. It bounds the loop in GetItemCountList and is the count
        /// handed to every per-item ExtractData call; only twelve slots exist.
        /// </summary>
        public int m_DropOutItemNum;                    // 装备掉落数量
        public int m_DropOutGold;
        public float m_GoldProbality;
        public float m_GoldFactor;
        /// <summary>
        /// Number of drop bags GetDropBagItem walks, and the count ExtractData uses for
        /// m_DropCountList and m_DropBagList; only three bag slots, 0 to 2, exist.
        /// </summary>
        public int m_DropBagCount;                     //掉落包的数量
        /// <summary>
        /// Draws made from bag 0 in GetDropBagItem. Each draw picks at most one id and a picked id
        /// is excluded from later draws in the same bag, so a value above the number of distinct
        /// ids in bag 0 that have a config yields no extra items.
        /// </summary>
        public int m_DropNum0;                   //掉落包0次数
        /// <summary>
        /// Ids looked up through AwardItemConfigProvider, not final item ids; each config supplies
        /// the draw weight, the per-class item id and the count. Null is the default handed to both
        /// list extractors.
        /// </summary>
        public List<int> m_DropBag0;                    //掉落包内容
        public int m_DropNum1;                    //掉落包1次数
        public List<int> m_DropBag1;                     //掉落包内容
        public int m_DropNum2;                    //掉落包2次数
        public List<int> m_DropBag2;                     //掉落包内容

        /// <summary>
        /// Slot 1 of the twelve per-item slots. The four class ids feed GetItemIdListByHeroId,
        /// while GetItemCountList reads the count, probability and factor. Adding or removing a
        /// slot means changing these fields, both Collect methods, AddToBinary, ExtractData and the
        /// struct together.
        /// </summary>
        public int m_WarriorItemId_1;                         // 物品战士ID  
        public int m_RogueItemId_1;                           // 物品盗贼ID  
        public int m_MageItemId_1;                            // 物品法师ID  
        public int m_GunnerItemId_1;                          // 物品术士ID 
        /// <summary>
        /// Multiplier applied after the roll in GetItemCountList: a rolled value of 2 with an
        /// m_ItemNum_1 of 5 yields 10.
        /// </summary>
        public int m_ItemNum_1;                               // 道具数量 
        /// <summary>
        /// Base of the roll: its whole part is always granted and its fraction is the chance of one
        /// more unit.
        /// </summary>
        public float m_ItemProbality_1;                       // 道具概率值  
        /// <summary>
        /// Added to the base per 1000 score points: a factor of 0.5 with a score of 600 adds 0.3.
        /// </summary>
        public float m_ItemFactor_1;                          // 道具概率值 

        /// <summary>
        /// Slot 2: columns ending in _2; second value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_2;                         // 物品战士ID  
        public int m_RogueItemId_2;                           // 物品盗贼ID  
        public int m_MageItemId_2;                            // 物品法师ID  
        public int m_GunnerItemId_2;                          // 物品术士ID 
        public int m_ItemNum_2;                               // 道具数量 
        public float m_ItemProbality_2;                       // 道具概率值  
        public float m_ItemFactor_2;                          // 道具概率值 

        /// <summary>
        /// Slot 3: columns ending in _3; third value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_3;                         // 物品战士ID  
        public int m_RogueItemId_3;                           // 物品盗贼ID  
        public int m_MageItemId_3;                            // 物品法师ID  
        public int m_GunnerItemId_3;                          // 物品术士ID 
        public int m_ItemNum_3;                               // 道具数量 
        public float m_ItemProbality_3;                       // 道具概率值  
        public float m_ItemFactor_3;                          // 道具概率值 

        /// <summary>
        /// Slot 4: columns ending in _4; fourth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_4;                         // 物品战士ID  
        public int m_RogueItemId_4;                           // 物品盗贼ID  
        public int m_MageItemId_4;                            // 物品法师ID  
        public int m_GunnerItemId_4;                          // 物品术士ID 
        public int m_ItemNum_4;                               // 道具数量 
        public float m_ItemProbality_4;                       // 道具概率值  
        public float m_ItemFactor_4;                          // 道具概率值 

        /// <summary>
        /// Slot 5: columns ending in _5; fifth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_5;                         // 物品战士ID  
        public int m_RogueItemId_5;                           // 物品盗贼ID  
        public int m_MageItemId_5;                            // 物品法师ID  
        public int m_GunnerItemId_5;                          // 物品术士ID 
        public int m_ItemNum_5;                               // 道具数量 
        public float m_ItemProbality_5;                       // 道具概率值  
        public float m_ItemFactor_5;                          // 道具概率值 

        /// <summary>
        /// Slot 6: columns ending in _6; sixth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_6;                         // 物品战士ID  
        public int m_RogueItemId_6;                           // 物品盗贼ID  
        public int m_MageItemId_6;                            // 物品法师ID  
        public int m_GunnerItemId_6;                          // 物品术士ID 
        public int m_ItemNum_6;                               // 道具数量 
        public float m_ItemProbality_6;                       // 道具概率值  
        public float m_ItemFactor_6;                          // 道具概率值 

        /// <summary>
        /// Slot 7: columns ending in _7; seventh value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_7;                         // 物品战士ID  
        public int m_RogueItemId_7;                           // 物品盗贼ID  
        public int m_MageItemId_7;                            // 物品法师ID  
        public int m_GunnerItemId_7;                          // 物品术士ID 
        public int m_ItemNum_7;                               // 道具数量 
        public float m_ItemProbality_7;                       // 道具概率值  
        public float m_ItemFactor_7;                          // 道具概率值  

        /// <summary>
        /// Slot 8: columns ending in _8; eighth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_8;                         // 物品战士ID  
        public int m_RogueItemId_8;                           // 物品盗贼ID  
        public int m_MageItemId_8;                            // 物品法师ID  
        public int m_GunnerItemId_8;                          // 物品术士ID 
        public int m_ItemNum_8;                               // 道具数量 
        public float m_ItemProbality_8;                       // 道具概率值  
        public float m_ItemFactor_8;                          // 道具概率值 

        /// <summary>
        /// Slot 9: columns ending in _9; ninth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_9;                         // 物品战士ID  
        public int m_RogueItemId_9;                           // 物品盗贼ID  
        public int m_MageItemId_9;                            // 物品法师ID  
        public int m_GunnerItemId_9;                          // 物品术士ID 
        public int m_ItemNum_9;                               // 道具数量 
        public float m_ItemProbality_9;                       // 道具概率值  
        public float m_ItemFactor_9;                          // 道具概率值

        /// <summary>
        /// Slot 10: columns ending in _10; tenth value after the count in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_10;                         // 物品战士ID  
        public int m_RogueItemId_10;                           // 物品盗贼ID  
        public int m_MageItemId_10;                            // 物品法师ID  
        public int m_GunnerItemId_10;                          // 物品术士ID 
        public int m_ItemNum_10;                               // 道具数量 
        public float m_ItemProbality_10;                       // 道具概率值  
        public float m_ItemFactor_10;                          // 道具概率值   

        /// <summary>
        /// Slot 11: columns ending in _11; eleventh value after the count in each per-item
        /// ExtractData call.
        /// </summary>
        public int m_WarriorItemId_11;                         // 物品战士ID  
        public int m_RogueItemId_11;                           // 物品盗贼ID  
        public int m_MageItemId_11;                            // 物品法师ID  
        public int m_GunnerItemId_11;                          // 物品术士ID 
        public int m_ItemNum_11;                               // 道具数量 
        public float m_ItemProbality_11;                       // 道具概率值  
        public float m_ItemFactor_11;                          // 道具概率值  

        /// <summary>
        /// Slot 12, the last one: columns ending in _12; final value in each per-item ExtractData
        /// call.
        /// </summary>
        public int m_WarriorItemId_12;                         // 物品战士ID  
        public int m_RogueItemId_12;                           // 物品盗贼ID  
        public int m_MageItemId_12;                            // 物品法师ID  
        public int m_GunnerItemId_12;                          // 物品术士ID 
        public int m_ItemNum_12;                               // 道具数量 
        public float m_ItemProbality_12;                       // 道具概率值  
        public float m_ItemFactor_12;                          // 道具概率值 

        #region Extract Data

        /// <summary>
        /// Wrapper built at the end of ExtractData that exposes the reward methods through
        /// BaseAwardConfig; null until a Collect method has run, and replaced by a new wrapper on
        /// every later Collect call.
        /// </summary>
        public BaseAwardConfig m_AwardConfig;
        /// <summary>
        /// Draw counts per bag, filled by ExtractData from m_DropNum0 to m_DropNum2. GetDropBagItem
        /// pairs entry i here with entry i of m_DropBagList, so both need at least m_DropBagCount
        /// entries.
        /// </summary>
        public List<int> m_DropCountList;
        /// <summary>
        /// Bag id lists, paired index by index with m_DropCountList.
        /// </summary>
        public List<List<int>> m_DropBagList;

        /// <summary>
        /// Per-class item ids in slot order. GetItemIdListByHeroId returns these lists themselves,
        /// not copies, so a caller that edits the returned list edits this config.
        /// </summary>
        public List<int> m_WarriorItemId;
        public List<int> m_RogueItemId;
        public List<int> m_MageItemId;
        public List<int> m_GunnerItemId;
        /// <summary>
        /// Count multipliers, probabilities and factors share one index per slot; GetItemCountList
        /// reads index i of all three for every i below m_DropOutItemNum, so each must hold at
        /// least that many entries.
        /// </summary>
        public List<int> m_ItemCount;
        public List<float> m_ItemProbality;
        public List<float> m_ItemFactor;
        #endregion
       
        /// <summary>
        /// Reads each column by name together with a default (0, 0f, "" or null), then rebuilds the
        /// list fields through ExtractData and always returns true. The names must match the table
        /// headers exactly, including the lowercase "id" and the underscore in "DropBag_0" that
        /// "DropNum0" lacks.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id                  = DBCUtil.ExtractNumeric(node, "id", 0);
            m_AwardId             = DBCUtil.ExtractNumeric(node, "AwardID", 0);
            m_Dic                 = DBCUtil.ExtractString(node, "Dic", "");
            m_OpNum               = DBCUtil.ExtractNumeric(node, "OpNum", 0);
            m_RollNum             = DBCUtil.ExtractNumeric(node, "RollNum", 0);
            m_Difficulty          = DBCUtil.ExtractNumeric(node, "Difficulty", 0);
            m_Describe            = DBCUtil.ExtractNumeric(node, "Describe", 0);
            m_DropOutMoney        = DBCUtil.ExtractNumeric(node, "DropOutMoney", 0);
            m_MoneyProbality      = DBCUtil.ExtractNumeric(node, "MoneyProbality", 0f);
            m_MoneyFactor         = DBCUtil.ExtractNumeric(node, "MoneyFactor", 0f);
            m_DropOutItemNum      = DBCUtil.ExtractNumeric(node, "DropOutItemNum", 0);
            m_DropOutGold         = DBCUtil.ExtractNumeric(node, "DropOutGold", 0);
            m_GoldProbality       = DBCUtil.ExtractNumeric(node, "GoldProbality", 0f);
            m_GoldFactor          = DBCUtil.ExtractNumeric(node, "GoldFactor", 0f);

            m_DropBagCount        = DBCUtil.ExtractNumeric(node, "DropBagCount", 0);

            m_DropNum0            = DBCUtil.ExtractNumeric(node, "DropNum0", 0);
            m_DropBag0            = DBCUtil.ExtractNumericList<int>(node, "DropBag_0", null);

            m_DropNum1            = DBCUtil.ExtractNumeric(node, "DropNum1", 0);
            m_DropBag1            = DBCUtil.ExtractNumericList<int>(node, "DropBag_1", null);

            m_DropNum2            = DBCUtil.ExtractNumeric(node, "DropNum2", 0);
            m_DropBag2            = DBCUtil.ExtractNumericList<int>(node, "DropBag_2", null);

            // Per-item columns follow the pattern name_slot; these names and the fields they fill
            // must stay in step with the binary struct and AddToBinary.
            m_WarriorItemId_1     = DBCUtil.ExtractNumeric( node, "WarriorItemId_1",          0);
            m_RogueItemId_1       = DBCUtil.ExtractNumeric( node, "RogueItemId_1",            0);
            m_MageItemId_1        = DBCUtil.ExtractNumeric( node, "MageItemId_1",             0);
            m_GunnerItemId_1      = DBCUtil.ExtractNumeric( node, "GunnerItemId_1",           0);
            m_ItemNum_1           = DBCUtil.ExtractNumeric( node, "ItemNum_1",                0);
            m_ItemProbality_1     = DBCUtil.ExtractNumeric( node, "ItemProbality_1",          0f);
            m_ItemFactor_1        = DBCUtil.ExtractNumeric( node, "ItemFactor_1",             0f);

            m_WarriorItemId_2     = DBCUtil.ExtractNumeric( node, "WarriorItemId_2",          0);
            m_RogueItemId_2       = DBCUtil.ExtractNumeric( node, "RogueItemId_2",            0);
            m_MageItemId_2        = DBCUtil.ExtractNumeric( node, "MageItemId_2",             0);
            m_GunnerItemId_2      = DBCUtil.ExtractNumeric( node, "GunnerItemId_2",           0);
            m_ItemNum_2           = DBCUtil.ExtractNumeric( node, "ItemNum_2",                0);
            m_ItemProbality_2     = DBCUtil.ExtractNumeric( node, "ItemProbality_2",          0f);
            m_ItemFactor_2        = DBCUtil.ExtractNumeric( node, "ItemFactor_2",             0f);

            m_WarriorItemId_3     = DBCUtil.ExtractNumeric( node, "WarriorItemId_3",          0);
            m_RogueItemId_3       = DBCUtil.ExtractNumeric( node, "RogueItemId_3",            0);
            m_MageItemId_3        = DBCUtil.ExtractNumeric( node, "MageItemId_3",             0);
            m_GunnerItemId_3      = DBCUtil.ExtractNumeric( node, "GunnerItemId_3",           0);
            m_ItemNum_3           = DBCUtil.ExtractNumeric( node, "ItemNum_3",                0);
            m_ItemProbality_3     = DBCUtil.ExtractNumeric( node, "ItemProbality_3",          0f);
            m_ItemFactor_3        = DBCUtil.ExtractNumeric( node, "ItemFactor_3",             0f);

            m_WarriorItemId_4     = DBCUtil.ExtractNumeric( node, "WarriorItemId_4",          0);
            m_RogueItemId_4       = DBCUtil.ExtractNumeric( node, "RogueItemId_4",            0);
            m_MageItemId_4        = DBCUtil.ExtractNumeric( node, "MageItemId_4",             0);
            m_GunnerItemId_4      = DBCUtil.ExtractNumeric( node, "GunnerItemId_4",           0);
            m_ItemNum_4           = DBCUtil.ExtractNumeric( node, "ItemNum_4",                0);
            m_ItemProbality_4     = DBCUtil.ExtractNumeric( node, "ItemProbality_4",          0f);
            m_ItemFactor_4        = DBCUtil.ExtractNumeric( node, "ItemFactor_4",             0f);

            m_WarriorItemId_5     = DBCUtil.ExtractNumeric( node, "WarriorItemId_5",          0);
            m_RogueItemId_5       = DBCUtil.ExtractNumeric( node, "RogueItemId_5",            0);
            m_MageItemId_5        = DBCUtil.ExtractNumeric( node, "MageItemId_5",             0);
            m_GunnerItemId_5      = DBCUtil.ExtractNumeric( node, "GunnerItemId_5",           0);
            m_ItemNum_5           = DBCUtil.ExtractNumeric( node, "ItemNum_5",                0);
            m_ItemProbality_5     = DBCUtil.ExtractNumeric( node, "ItemProbality_5",          0f);
            m_ItemFactor_5        = DBCUtil.ExtractNumeric( node, "ItemFactor_5",             0f);

            m_WarriorItemId_6     = DBCUtil.ExtractNumeric( node, "WarriorItemId_6",          0);
            m_RogueItemId_6       = DBCUtil.ExtractNumeric( node, "RogueItemId_6",            0);
            m_MageItemId_6        = DBCUtil.ExtractNumeric( node, "MageItemId_6",             0);
            m_GunnerItemId_6      = DBCUtil.ExtractNumeric( node, "GunnerItemId_6",           0);
            m_ItemNum_6           = DBCUtil.ExtractNumeric( node, "ItemNum_6",                0);
            m_ItemProbality_6     = DBCUtil.ExtractNumeric( node, "ItemProbality_6",          0f);
            m_ItemFactor_6        = DBCUtil.ExtractNumeric( node, "ItemFactor_6",             0f);

            m_WarriorItemId_7     = DBCUtil.ExtractNumeric( node, "WarriorItemId_7",          0);
            m_RogueItemId_7       = DBCUtil.ExtractNumeric( node, "RogueItemId_7",            0);
            m_MageItemId_7        = DBCUtil.ExtractNumeric( node, "MageItemId_7",             0);
            m_GunnerItemId_7      = DBCUtil.ExtractNumeric( node, "GunnerItemId_7",           0);
            m_ItemNum_7           = DBCUtil.ExtractNumeric( node, "ItemNum_7",                0);
            m_ItemProbality_7     = DBCUtil.ExtractNumeric( node, "ItemProbality_7",          0f);
            m_ItemFactor_7        = DBCUtil.ExtractNumeric( node, "ItemFactor_7",             0f);

            m_WarriorItemId_8     = DBCUtil.ExtractNumeric( node, "WarriorItemId_8",          0);
            m_RogueItemId_8       = DBCUtil.ExtractNumeric( node, "RogueItemId_8",            0);
            m_MageItemId_8        = DBCUtil.ExtractNumeric( node, "MageItemId_8",             0);
            m_GunnerItemId_8      = DBCUtil.ExtractNumeric( node, "GunnerItemId_8",           0);
            m_ItemNum_8           = DBCUtil.ExtractNumeric( node, "ItemNum_8",                0);
            m_ItemProbality_8     = DBCUtil.ExtractNumeric( node, "ItemProbality_8",          0f);
            m_ItemFactor_8        = DBCUtil.ExtractNumeric( node, "ItemFactor_8",             0f);

            m_WarriorItemId_9     = DBCUtil.ExtractNumeric( node, "WarriorItemId_9",          0);
            m_RogueItemId_9       = DBCUtil.ExtractNumeric( node, "RogueItemId_9",            0);
            m_MageItemId_9        = DBCUtil.ExtractNumeric( node, "MageItemId_9",             0);
            m_GunnerItemId_9      = DBCUtil.ExtractNumeric( node, "GunnerItemId_9",           0);
            m_ItemNum_9           = DBCUtil.ExtractNumeric( node, "ItemNum_9",                0);
            m_ItemProbality_9     = DBCUtil.ExtractNumeric( node, "ItemProbality_9",          0f);
            m_ItemFactor_9        = DBCUtil.ExtractNumeric( node, "ItemFactor_9",             0f);

            m_WarriorItemId_10    = DBCUtil.ExtractNumeric( node, "WarriorItemId_10",         0);
            m_RogueItemId_10      = DBCUtil.ExtractNumeric( node, "RogueItemId_10",           0);
            m_MageItemId_10       = DBCUtil.ExtractNumeric( node, "MageItemId_10",            0);
            m_GunnerItemId_10     = DBCUtil.ExtractNumeric( node, "GunnerItemId_10",          0);
            m_ItemNum_10          = DBCUtil.ExtractNumeric( node, "ItemNum_10",               0);
            m_ItemProbality_10    = DBCUtil.ExtractNumeric( node, "ItemProbality_10",         0f);
            m_ItemFactor_10       = DBCUtil.ExtractNumeric( node, "ItemFactor_10",            0f);

            m_WarriorItemId_11    = DBCUtil.ExtractNumeric( node, "WarriorItemId_11",         0);
            m_RogueItemId_11      = DBCUtil.ExtractNumeric( node, "RogueItemId_11",           0);
            m_MageItemId_11       = DBCUtil.ExtractNumeric( node, "MageItemId_11",            0);
            m_GunnerItemId_11     = DBCUtil.ExtractNumeric( node, "GunnerItemId_11",          0);
            m_ItemNum_11          = DBCUtil.ExtractNumeric( node, "ItemNum_11",               0);
            m_ItemProbality_11    = DBCUtil.ExtractNumeric( node, "ItemProbality_11",         0f);
            m_ItemFactor_11       = DBCUtil.ExtractNumeric( node, "ItemFactor_11",            0f);

            m_WarriorItemId_12    = DBCUtil.ExtractNumeric( node, "WarriorItemId_12",         0);
            m_RogueItemId_12      = DBCUtil.ExtractNumeric( node, "RogueItemId_12",           0);
            m_MageItemId_12       = DBCUtil.ExtractNumeric( node, "MageItemId_12",            0);
            m_GunnerItemId_12     = DBCUtil.ExtractNumeric( node, "GunnerItemId_12",          0);
            m_ItemNum_12          = DBCUtil.ExtractNumeric( node, "ItemNum_12",               0);
            m_ItemProbality_12    = DBCUtil.ExtractNumeric( node, "ItemProbality_12",         0f);
            m_ItemFactor_12       = DBCUtil.ExtractNumeric( node, "ItemFactor_12",            0f);

            // Must come after every scalar field is set, since ExtractData copies those values
            // into the lists and builds the wrapper around this instance.
            ExtractData();

            return true;
        }

        /// <summary>
        /// Reads the record at index from table.Records as a raw struct, then turns each struct
        /// field into its value through DBCUtil with the table, which is how the ints held for
        /// m_Dic and the bag lists become a string and lists again. Mirrors CollectDataFromDBC
        /// field for field, ends with ExtractData and always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The struct is copied by value, so later changes to the record bytes do not reach
            // tableStruct.
            stAttemptAwardTemplate tableStruct = ReadStructFromBuffer(table, index);

            // ExtractInt also takes the table, so every field, not only strings and lists, is
            // resolved through it.
            m_Id                  = DBCUtil.ExtractInt(table, tableStruct.m_Id, 0);
            m_AwardId             = DBCUtil.ExtractInt(table, tableStruct.m_AwardId, 0);
            m_Dic                 = DBCUtil.ExtractString(table, tableStruct.m_Dic, "");
            m_OpNum               = DBCUtil.ExtractInt(table, tableStruct.m_OpNum, 0);
            m_RollNum             = DBCUtil.ExtractInt(table, tableStruct.m_RollNum, 0);
            m_Difficulty          = DBCUtil.ExtractInt(table, tableStruct.m_Difficulty, 0);
            m_Describe            = DBCUtil.ExtractInt(table, tableStruct.m_Describe, 0);
            m_DropOutMoney        = DBCUtil.ExtractInt(table, tableStruct.m_DropOutMoney, 0);
            m_MoneyProbality      = DBCUtil.ExtractFloat(table, tableStruct.m_MoneyProbality, 0f);
            m_MoneyFactor         = DBCUtil.ExtractFloat(table, tableStruct.m_MoneyFactor, 0f);
            m_DropOutItemNum      = DBCUtil.ExtractInt(table, tableStruct.m_DropOutItemNum, 0);
            m_DropOutGold         = DBCUtil.ExtractInt(table, tableStruct.m_DropOutGold, 0);
            m_GoldProbality       = DBCUtil.ExtractFloat(table, tableStruct.m_GoldProbality, 0f);
            m_GoldFactor          = DBCUtil.ExtractFloat(table, tableStruct.m_GoldFactor, 0f);

            m_DropBagCount        = DBCUtil.ExtractInt(table, tableStruct.m_DropBagCount, 0);

            m_DropNum0            = DBCUtil.ExtractInt(table, tableStruct.m_DropNum0, 0);
            m_DropBag0            = DBCUtil.ExtractIntList(table, tableStruct.m_DropBag0, null);

            m_DropNum1            = DBCUtil.ExtractInt(table, tableStruct.m_DropNum1, 0);
            m_DropBag1            = DBCUtil.ExtractIntList(table, tableStruct.m_DropBag1, null);

            m_DropNum2            = DBCUtil.ExtractInt(table, tableStruct.m_DropNum2, 0);
            m_DropBag2            = DBCUtil.ExtractIntList(table, tableStruct.m_DropBag2, null);

            m_WarriorItemId_1     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_1,          0);
            m_RogueItemId_1       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_1,            0);
            m_MageItemId_1        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_1,             0);
            m_GunnerItemId_1      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_1,           0);
            m_ItemNum_1           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_1,                0);
            m_ItemProbality_1     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_1,        0);
            m_ItemFactor_1        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_1,           0);

            m_WarriorItemId_2     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_2,          0);
            m_RogueItemId_2       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_2,            0);
            m_MageItemId_2        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_2,             0);
            m_GunnerItemId_2      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_2,           0);
            m_ItemNum_2           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_2,                0);
            m_ItemProbality_2     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_2,        0);
            m_ItemFactor_2        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_2,           0);

            m_WarriorItemId_3     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_3,          0);
            m_RogueItemId_3       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_3,            0);
            m_MageItemId_3        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_3,             0);
            m_GunnerItemId_3      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_3,           0);
            m_ItemNum_3           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_3,                0);
            m_ItemProbality_3     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_3,        0);
            m_ItemFactor_3        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_3,           0);

            m_WarriorItemId_4     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_4,          0);
            m_RogueItemId_4       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_4,            0);
            m_MageItemId_4        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_4,             0);
            m_GunnerItemId_4      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_4,           0);
            m_ItemNum_4           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_4,                0);
            m_ItemProbality_4     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_4,        0);
            m_ItemFactor_4        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_4,           0);

            m_WarriorItemId_5     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_5,          0);
            m_RogueItemId_5       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_5,            0);
            m_MageItemId_5        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_5,             0);
            m_GunnerItemId_5      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_5,           0);
            m_ItemNum_5           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_5,                0);
            m_ItemProbality_5     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_5,        0);
            m_ItemFactor_5        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_5,           0);

            m_WarriorItemId_6     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_6,          0);
            m_RogueItemId_6       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_6,            0);
            m_MageItemId_6        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_6,             0);
            m_GunnerItemId_6      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_6,           0);
            m_ItemNum_6           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_6,                0);
            m_ItemProbality_6     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_6,        0);
            m_ItemFactor_6        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_6,           0);

            m_WarriorItemId_7     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_7,          0);
            m_RogueItemId_7       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_7,            0);
            m_MageItemId_7        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_7,             0);
            m_GunnerItemId_7      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_7,           0);
            m_ItemNum_7           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_7,                0);
            m_ItemProbality_7     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_7,        0);
            m_ItemFactor_7        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_7,           0);

            m_WarriorItemId_8     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_8,          0);
            m_RogueItemId_8       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_8,            0);
            m_MageItemId_8        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_8,             0);
            m_GunnerItemId_8      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_8,           0);
            m_ItemNum_8           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_8,                0);
            m_ItemProbality_8     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_8,        0);
            m_ItemFactor_8        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_8,           0);

            m_WarriorItemId_9     = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_9,          0);
            m_RogueItemId_9       = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_9,            0);
            m_MageItemId_9        = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_9,             0);
            m_GunnerItemId_9      = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_9,           0);
            m_ItemNum_9           = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_9,                0);
            m_ItemProbality_9     = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_9,        0);
            m_ItemFactor_9        = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_9, 0);

            m_WarriorItemId_10    = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_10,          0);
            m_RogueItemId_10      = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_10,            0);
            m_MageItemId_10       = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_10,             0);
            m_GunnerItemId_10     = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_10,           0);
            m_ItemNum_10          = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_10,                0);
            m_ItemProbality_10    = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_10,        0);
            m_ItemFactor_10       = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_10, 0);

            m_WarriorItemId_11    = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_11,          0);
            m_RogueItemId_11      = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_11,            0);
            m_MageItemId_11       = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_11,             0);
            m_GunnerItemId_11     = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_11,           0);
            m_ItemNum_11          = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_11,                0);
            m_ItemProbality_11    = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_11,        0);
            m_ItemFactor_11       = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_11, 0);

            m_WarriorItemId_12    = DBCUtil.ExtractInt( table, tableStruct.m_WarriorItemId_12,          0);
            m_RogueItemId_12      = DBCUtil.ExtractInt( table, tableStruct.m_RogueItemId_12,            0);
            m_MageItemId_12       = DBCUtil.ExtractInt( table, tableStruct.m_MageItemId_12,             0);
            m_GunnerItemId_12     = DBCUtil.ExtractInt( table, tableStruct.m_GunnerItemId_12,           0);
            m_ItemNum_12          = DBCUtil.ExtractInt( table, tableStruct.m_ItemNum_12,                0);
            m_ItemProbality_12    = DBCUtil.ExtractFloat( table, tableStruct.m_ItemProbality_12,        0);
            m_ItemFactor_12       = DBCUtil.ExtractFloat( table, tableStruct.m_ItemFactor_12, 0);

            // Same final step as the DBC path, so both sources leave the lists and m_AwardConfig
            // in the same shape.
            ExtractData();

            return true;
        }

        /// <summary>
        /// Writes the current field values into a fresh struct through DBCUtil.SetValue, which also
        /// receives the table and returns the value the record should hold, then appends the
        /// struct's 420 raw bytes to table.Records. The new record's position in Records is the
        /// index CollectDataFromBinary must be given to read it back.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            stAttemptAwardTemplate tableStruct = new stAttemptAwardTemplate();  //Attention memory allocation here
            tableStruct.m_Id                  = DBCUtil.SetValue(table, m_Id, 0);
            tableStruct.m_AwardId             = DBCUtil.SetValue(table, m_AwardId, 0);
            // For the string, the struct keeps only the int SetValue returns; ExtractString
            // reverses this on read.
            tableStruct.m_Dic                 = DBCUtil.SetValue(table, m_Dic, "");
            tableStruct.m_OpNum               = DBCUtil.SetValue(table, m_OpNum, 0);
            tableStruct.m_RollNum             = DBCUtil.SetValue(table, m_RollNum, 0);
            tableStruct.m_Difficulty          = DBCUtil.SetValue(table, m_Difficulty, 0);
            tableStruct.m_Describe            = DBCUtil.SetValue(table, m_Describe, 0);
            tableStruct.m_DropOutMoney        = DBCUtil.SetValue(table, m_DropOutMoney, 0);
            tableStruct.m_MoneyProbality      = DBCUtil.SetValue(table, m_MoneyProbality, 0f);
            tableStruct.m_MoneyFactor         = DBCUtil.SetValue(table, m_MoneyFactor, 0f);
            tableStruct.m_DropOutItemNum      = DBCUtil.SetValue(table, m_DropOutItemNum, 0);
            tableStruct.m_DropOutGold         = DBCUtil.SetValue(table, m_DropOutGold, 0);
            tableStruct.m_GoldProbality       = DBCUtil.SetValue(table, m_GoldProbality, 0f);
            tableStruct.m_GoldFactor          = DBCUtil.SetValue(table, m_GoldFactor, 0f);

            tableStruct.m_DropBagCount        = DBCUtil.SetValue(table, m_DropBagCount, 0);

            tableStruct.m_DropNum0            = DBCUtil.SetValue(table, m_DropNum0, 0);
            // The cast gives the null default a type, so the call binds to the SetValue overload
            // whose default is an int array.
            tableStruct.m_DropBag0            = DBCUtil.SetValue(table, m_DropBag0, (int[])null);

            tableStruct.m_DropNum1            = DBCUtil.SetValue(table, m_DropNum1, 0);
            tableStruct.m_DropBag1            = DBCUtil.SetValue(table, m_DropBag1, (int[])null);

            tableStruct.m_DropNum2            = DBCUtil.SetValue(table, m_DropNum2, 0);
            tableStruct.m_DropBag2            = DBCUtil.SetValue(table, m_DropBag2, (int[])null);

            tableStruct.m_WarriorItemId_1     = DBCUtil.SetValue(table, m_WarriorItemId_1, 0);
            tableStruct.m_RogueItemId_1       = DBCUtil.SetValue(table, m_RogueItemId_1, 0);
            tableStruct.m_MageItemId_1        = DBCUtil.SetValue(table, m_MageItemId_1, 0);
            tableStruct.m_GunnerItemId_1      = DBCUtil.SetValue(table, m_GunnerItemId_1, 0);
            tableStruct.m_ItemNum_1           = DBCUtil.SetValue(table, m_ItemNum_1, 0);
            tableStruct.m_ItemProbality_1     = DBCUtil.SetValue(table, m_ItemProbality_1, 0f);
            tableStruct.m_ItemFactor_1        = DBCUtil.SetValue(table, m_ItemFactor_1, 0f);

            tableStruct.m_WarriorItemId_2     = DBCUtil.SetValue(table, m_WarriorItemId_2, 0);
            tableStruct.m_RogueItemId_2       = DBCUtil.SetValue(table, m_RogueItemId_2, 0);
            tableStruct.m_MageItemId_2        = DBCUtil.SetValue(table, m_MageItemId_2, 0);
            tableStruct.m_GunnerItemId_2      = DBCUtil.SetValue(table, m_GunnerItemId_2, 0);
            tableStruct.m_ItemNum_2           = DBCUtil.SetValue(table, m_ItemNum_2, 0);
            tableStruct.m_ItemProbality_2     = DBCUtil.SetValue(table, m_ItemProbality_2, 0f);
            tableStruct.m_ItemFactor_2        = DBCUtil.SetValue(table, m_ItemFactor_2, 0f);

            tableStruct.m_WarriorItemId_3     = DBCUtil.SetValue(table, m_WarriorItemId_3, 0);
            tableStruct.m_RogueItemId_3       = DBCUtil.SetValue(table, m_RogueItemId_3, 0);
            tableStruct.m_MageItemId_3        = DBCUtil.SetValue(table, m_MageItemId_3, 0);
            tableStruct.m_GunnerItemId_3      = DBCUtil.SetValue(table, m_GunnerItemId_3, 0);
            tableStruct.m_ItemNum_3           = DBCUtil.SetValue(table, m_ItemNum_3, 0);
            tableStruct.m_ItemProbality_3     = DBCUtil.SetValue(table, m_ItemProbality_3, 0f);
            tableStruct.m_ItemFactor_3        = DBCUtil.SetValue(table, m_ItemFactor_3, 0f);

            tableStruct.m_WarriorItemId_4     = DBCUtil.SetValue(table, m_WarriorItemId_4, 0);
            tableStruct.m_RogueItemId_4       = DBCUtil.SetValue(table, m_RogueItemId_4, 0);
            tableStruct.m_MageItemId_4        = DBCUtil.SetValue(table, m_MageItemId_4, 0);
            tableStruct.m_GunnerItemId_4      = DBCUtil.SetValue(table, m_GunnerItemId_4, 0);
            tableStruct.m_ItemNum_4           = DBCUtil.SetValue(table, m_ItemNum_4, 0);
            tableStruct.m_ItemProbality_4     = DBCUtil.SetValue(table, m_ItemProbality_4, 0f);
            tableStruct.m_ItemFactor_4        = DBCUtil.SetValue(table, m_ItemFactor_4, 0f);

            tableStruct.m_WarriorItemId_5     = DBCUtil.SetValue(table, m_WarriorItemId_5, 0);
            tableStruct.m_RogueItemId_5       = DBCUtil.SetValue(table, m_RogueItemId_5, 0);
            tableStruct.m_MageItemId_5        = DBCUtil.SetValue(table, m_MageItemId_5, 0);
            tableStruct.m_GunnerItemId_5      = DBCUtil.SetValue(table, m_GunnerItemId_5, 0);
            tableStruct.m_ItemNum_5           = DBCUtil.SetValue(table, m_ItemNum_5, 0);
            tableStruct.m_ItemProbality_5     = DBCUtil.SetValue(table, m_ItemProbality_5, 0f);
            tableStruct.m_ItemFactor_5        = DBCUtil.SetValue(table, m_ItemFactor_5, 0f);

            tableStruct.m_WarriorItemId_6     = DBCUtil.SetValue(table, m_WarriorItemId_6, 0);
            tableStruct.m_RogueItemId_6       = DBCUtil.SetValue(table, m_RogueItemId_6, 0);
            tableStruct.m_MageItemId_6        = DBCUtil.SetValue(table, m_MageItemId_6, 0);
            tableStruct.m_GunnerItemId_6      = DBCUtil.SetValue(table, m_GunnerItemId_6, 0);
            tableStruct.m_ItemNum_6           = DBCUtil.SetValue(table, m_ItemNum_6, 0);
            tableStruct.m_ItemProbality_6     = DBCUtil.SetValue(table, m_ItemProbality_6, 0f);
            tableStruct.m_ItemFactor_6        = DBCUtil.SetValue(table, m_ItemFactor_6, 0f);

            tableStruct.m_WarriorItemId_7     = DBCUtil.SetValue(table, m_WarriorItemId_7, 0);
            tableStruct.m_RogueItemId_7       = DBCUtil.SetValue(table, m_RogueItemId_7, 0);
            tableStruct.m_MageItemId_7        = DBCUtil.SetValue(table, m_MageItemId_7, 0);
            tableStruct.m_GunnerItemId_7      = DBCUtil.SetValue(table, m_GunnerItemId_7, 0);
            tableStruct.m_ItemNum_7           = DBCUtil.SetValue(table, m_ItemNum_7, 0);
            tableStruct.m_ItemProbality_7     = DBCUtil.SetValue(table, m_ItemProbality_7, 0f);
            tableStruct.m_ItemFactor_7        = DBCUtil.SetValue(table, m_ItemFactor_7, 0f);  

            tableStruct.m_WarriorItemId_8     = DBCUtil.SetValue(table, m_WarriorItemId_8, 0);
            tableStruct.m_RogueItemId_8       = DBCUtil.SetValue(table, m_RogueItemId_8, 0);
            tableStruct.m_MageItemId_8        = DBCUtil.SetValue(table, m_MageItemId_8, 0);
            tableStruct.m_GunnerItemId_8      = DBCUtil.SetValue(table, m_GunnerItemId_8, 0);
            tableStruct.m_ItemNum_8           = DBCUtil.SetValue(table, m_ItemNum_8, 0);
            tableStruct.m_ItemProbality_8     = DBCUtil.SetValue(table, m_ItemProbality_8, 0f);
            tableStruct.m_ItemFactor_8        = DBCUtil.SetValue(table, m_ItemFactor_8, 0f);

            tableStruct.m_WarriorItemId_9     = DBCUtil.SetValue(table, m_WarriorItemId_9, 0);
            tableStruct.m_RogueItemId_9       = DBCUtil.SetValue(table, m_RogueItemId_9, 0);
            tableStruct.m_MageItemId_9        = DBCUtil.SetValue(table, m_MageItemId_9, 0);
            tableStruct.m_GunnerItemId_9      = DBCUtil.SetValue(table, m_GunnerItemId_9, 0);
            tableStruct.m_ItemNum_9           = DBCUtil.SetValue(table, m_ItemNum_9, 0);
            tableStruct.m_ItemProbality_9     = DBCUtil.SetValue(table, m_ItemProbality_9, 0f);
            tableStruct.m_ItemFactor_9        = DBCUtil.SetValue(table, m_ItemFactor_9, 0f);

            tableStruct.m_WarriorItemId_10    = DBCUtil.SetValue(table, m_WarriorItemId_10, 0);
            tableStruct.m_RogueItemId_10      = DBCUtil.SetValue(table, m_RogueItemId_10, 0);
            tableStruct.m_MageItemId_10       = DBCUtil.SetValue(table, m_MageItemId_10, 0);
            tableStruct.m_GunnerItemId_10     = DBCUtil.SetValue(table, m_GunnerItemId_10, 0);
            tableStruct.m_ItemNum_10          = DBCUtil.SetValue(table, m_ItemNum_10, 0);
            tableStruct.m_ItemProbality_10    = DBCUtil.SetValue(table, m_ItemProbality_10, 0f);
            tableStruct.m_ItemFactor_10       = DBCUtil.SetValue(table, m_ItemFactor_10, 0f);

            tableStruct.m_WarriorItemId_11    = DBCUtil.SetValue(table, m_WarriorItemId_11, 0);
            tableStruct.m_RogueItemId_11      = DBCUtil.SetValue(table, m_RogueItemId_11, 0);
            tableStruct.m_MageItemId_11       = DBCUtil.SetValue(table, m_MageItemId_11, 0);
            tableStruct.m_GunnerItemId_11     = DBCUtil.SetValue(table, m_GunnerItemId_11, 0);
            tableStruct.m_ItemNum_11          = DBCUtil.SetValue(table, m_ItemNum_11, 0);
            tableStruct.m_ItemProbality_11    = DBCUtil.SetValue(table, m_ItemProbality_11, 0f);
            tableStruct.m_ItemFactor_11       = DBCUtil.SetValue(table, m_ItemFactor_11, 0f);

            tableStruct.m_WarriorItemId_12    = DBCUtil.SetValue(table, m_WarriorItemId_12, 0);
            tableStruct.m_RogueItemId_12      = DBCUtil.SetValue(table, m_RogueItemId_12, 0);
            tableStruct.m_MageItemId_12       = DBCUtil.SetValue(table, m_MageItemId_12, 0);
            tableStruct.m_GunnerItemId_12     = DBCUtil.SetValue(table, m_GunnerItemId_12, 0);
            tableStruct.m_ItemNum_12          = DBCUtil.SetValue(table, m_ItemNum_12, 0);
            tableStruct.m_ItemProbality_12    = DBCUtil.SetValue(table, m_ItemProbality_12, 0f);
            tableStruct.m_ItemFactor_12       = DBCUtil.SetValue(table, m_ItemFactor_12, 0f);
            
            // Byte order in the record follows the struct declaration, so the image lines up with
            // what ReadStructFromBuffer expects.
            byte[] recordBuf = StructToRecord(tableStruct);
            table.Records.Add(recordBuf);
        }

        /// <summary>
        /// Returns the row key read from the id column or from record offset 0.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Pins the record's byte array and copies the first sizeof(stAttemptAwardTemplate) bytes,
        /// 420, into a struct. The record must hold at least that many bytes, as records written by
        /// StructToRecord do.
        /// </summary>
        private unsafe stAttemptAwardTemplate ReadStructFromBuffer(BinaryTable table, int index)
        {
            byte[] tempBuffer = table.Records[index];

            stAttemptAwardTemplate tableStruct;
            // fixed keeps the garbage collector from moving the array while the pointer is in use.
            fixed (byte* pTemp = tempBuffer)
            {
                tableStruct = *((stAttemptAwardTemplate*)pTemp);
            }
            return tableStruct;
        }

        /// <summary>
        /// Allocates a buffer exactly the size of the struct and writes the struct into it through
        /// a pinned pointer, giving the byte image AddToBinary appends.
        /// </summary>
        private static unsafe byte[] StructToRecord(stAttemptAwardTemplate tableStruct)
        {
            // All 105 fields are 4-byte ints or floats with sequential layout, so this is 420.
            int unsafeAWerewolfStructSize = sizeof(stAttemptAwardTemplate);
            byte[] recordBuf = new byte[unsafeAWerewolfStructSize];

            fixed (byte* pTemp = recordBuf)
            {
                stAttemptAwardTemplate* pHead = ((stAttemptAwardTemplate*)pTemp);
                *pHead = tableStruct;
            }
            return recordBuf;
        }

        #endregion
        /// <summary>
        /// Maps hero id 1, 2, 3 and 4 to the warrior, rogue, mage and gunner lists. Any other id
        /// returns the empty list created first, so an unknown id gets an empty list rather than
        /// null; a known id gets the stored list itself.
        /// </summary>
        public List<int> GetItemIdListByHeroId(int heroId)
        {
            List<int> finalItemIdList = new List<int>();
            switch (heroId)
            {
                case 1:
                    finalItemIdList = m_WarriorItemId;
                    break;
                case 3:
                    finalItemIdList = m_MageItemId;
                    break;
                case 2:
                    finalItemIdList = m_RogueItemId;
                    break;
                case 4:
                    finalItemIdList = m_GunnerItemId;
                    break;
            }
            return finalItemIdList;
        }

        /// <summary>
        /// Builds one count per used slot: value = probability + factor * userScore / 1000, whole
        /// part kept, fraction granted as one extra unit by a random roll, result multiplied by the
        /// slot's m_ItemCount. Example: probability 1.2, factor 0.5, score 600 gives 1.5, so 1 or 2
        /// units, and a count of 3 turns that into 3 or 6. With m_DropOutItemNum of 0 the list is
        /// empty.
        /// </summary>
        public List<int> GetItemCountList(int userScore)
        {
            // A new list per call, so callers may keep or change it without touching this config.
            List<int> finalCountList = new List<int>();
            for (int i = 0; i < m_DropOutItemNum; ++i)
            {
                // m_ItemFactor[i] * userScore is computed in float before the division, so large
                // scores do not overflow int arithmetic here.
                float tempProbaility = m_ItemProbality[i] + m_ItemFactor[i] * userScore / 1000f;
                // The cast truncates toward zero: 1.5 becomes 1, and 2.0 becomes 2 with no
                // fraction left to roll for.
                var tempInt = (int)tempProbaility;
                // The fractional part is a chance for one more unit. The roll takes the 100 values
                // 0.00 to 0.99, so a fraction of 0.5 succeeds on 50 of them and a fraction of 0
                // never succeeds.
                int int2 = ((float)Helper.Random.Next(0, 100) / 100f < (tempProbaility - tempInt)) ? 1 : 0;
                // The rolled value is scaled by the slot's count, so a count of 0 zeroes the slot
                // whatever the roll.
                int tempNum = (tempInt + int2) * m_ItemCount[i];
                finalCountList.Add(tempNum);
            }

            return finalCountList;
        }

        /// <summary>
        /// For each bag below m_DropBagCount, makes m_DropCountList[i] weighted draws, then maps
        /// every picked config id to the item id for the hero's class and its ItemNum. The two out
        /// lists are parallel: entry n of itemIdList pairs with entry n of itemCountList, ordered
        /// by bag and then by draw. An unknown hero id still adds an entry, with item id 0.
        /// </summary>
        public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
        {
            // Both out lists start fresh on every call, even when m_DropBagCount is 0.
            itemIdList = new List<int>();
            itemCountList = new List<int>();

            for (int i = 0; i < m_DropBagCount; ++i)
            {
                // These locals carry the m_ prefix but belong to one bag; m_SelectItemList
                // restarts empty for each bag, so the same config id can be picked again from a
                // later bag.
                List<int> m_DropItemList = m_DropBagList[i];
                List<int> m_SelectItemList = new List<int>();

                for (int j = 0; j < m_DropCountList[i]; ++j)
                {
                    //抽奖
                    int totalWeight = GetTotalWeight(m_DropItemList, m_SelectItemList);

                    // Example: weights A 10, B 30, C 60 give a total of 100; a roll of 25 passes A
                    // at 10 and stops at B at 40. The next draw in the same bag excludes B, so the
                    // total becomes 70.
                    int randomValue = Helper.Random.Next(totalWeight);
                    int tempWeight = 0;
                    // Walks the bag in stored order, so among equal weights the earlier ids take
                    // the lower rolls.
                    for (int k = 0; k < m_DropItemList.Count; ++k)
                    {
                        AwardItemConfig dropItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[k]);
                        // These skip rules (config present, not yet picked) must match
                        // GetTotalWeight exactly; otherwise the cumulative weights would no longer
                        // span the same total the roll was taken from.
                        if (dropItem != null && !m_SelectItemList.Contains(m_DropItemList[k]))
                        {
                            tempWeight += dropItem.Weight;
                            // The first item whose cumulative weight exceeds the roll is picked.
                            // If no item qualifies, this draw adds nothing.
                            if (tempWeight > randomValue)
                            {
                                // Recording the id here removes it from GetTotalWeight and from
                                // this walk on the next draw.
                                m_SelectItemList.Add(m_DropItemList[k]);
                                break;
                            }
                        }
                    }
                }

                // Each picked id is looked up again for its class item id and count; an id with no
                // config adds nothing.
                for (int j = 0; j < m_SelectItemList.Count; ++j)
                {
                    AwardItemConfig dropItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_SelectItemList[j]);
                    if (dropItem != null)
                    {
                        int finalDropItemIndex = 0;
                        // Same hero id mapping as GetItemIdListByHeroId: 1 warrior, 2 rogue, 3
                        // mage, 4 gunner; any other id leaves finalDropItemIndex at 0.
                        switch (heroId)
                        {
                            case 1:
                                finalDropItemIndex = dropItem.WarriorItemId;
                                break;
                            case 3:
                                finalDropItemIndex = dropItem.MageItemId;
                                break;
                            case 2:
                                finalDropItemIndex = dropItem.RogueItemId;
                                break;
                            case 4:
                                finalDropItemIndex = dropItem.GunnerItemId;
                                break;
                        }

                        itemIdList.Add(finalDropItemIndex);
                        // The count is the config's ItemNum taken as is, with no roll or score
                        // term, unlike GetItemCountList.
                        itemCountList.Add(dropItem.ItemNum);
                    }
                }
            }
        }

        /// <summary>
        /// Sums the weights of bag ids that are not yet picked and have a config. A duplicated id
        /// counts twice until it is picked, then both copies drop out, because the picked check
        /// compares id values. A weight of 0 adds nothing and never lifts the cumulative total past
        /// the roll, so such an id is never picked.
        /// </summary>
        private int GetTotalWeight(List<int> m_DropItemList, List<int> m_SelectItemList)
        {
            int totalWeight = 0;
            for (int k = 0; k < m_DropItemList.Count; ++k)
            {
                if (!m_SelectItemList.Contains(m_DropItemList[k]))
                {
                    AwardItemConfig dropItem = AwardItemConfigProvider.Instance.GetAwardItemConfig(m_DropItemList[k]);
                    if (dropItem != null)
                    {
                        totalWeight += dropItem.Weight;
                    }
                }
            }

            return totalWeight;
        }

        /// <summary>
        /// Copies the numbered scalar fields into the list fields: the three bag slots under
        /// m_DropBagCount and the twelve per-item slots under m_DropOutItemNum, each group passed
        /// in slot order. Then it builds m_AwardConfig around this instance. Both Collect methods
        /// call it last, after every scalar is set.
        /// </summary>
        private void ExtractData()
        {
            DBCUtil.ExtractValues(m_DropCountList, m_DropBagCount, m_DropNum0, m_DropNum1, m_DropNum2);
            DBCUtil.ExtractValues(m_DropBagList, m_DropBagCount, m_DropBag0, m_DropBag1, m_DropBag2);

            DBCUtil.ExtractValues(m_WarriorItemId, m_DropOutItemNum, m_WarriorItemId_1, m_WarriorItemId_2, m_WarriorItemId_3, m_WarriorItemId_4, m_WarriorItemId_5, m_WarriorItemId_6, m_WarriorItemId_7, m_WarriorItemId_8, m_WarriorItemId_9, m_WarriorItemId_10, m_WarriorItemId_11, m_WarriorItemId_12);
            DBCUtil.ExtractValues(m_RogueItemId, m_DropOutItemNum, m_RogueItemId_1, m_RogueItemId_2, m_RogueItemId_3, m_RogueItemId_4, m_RogueItemId_5, m_RogueItemId_6, m_RogueItemId_7, m_RogueItemId_8, m_RogueItemId_9, m_RogueItemId_10, m_RogueItemId_11, m_RogueItemId_12);
            DBCUtil.ExtractValues(m_MageItemId, m_DropOutItemNum, m_MageItemId_1, m_MageItemId_2, m_MageItemId_3, m_MageItemId_4, m_MageItemId_5, m_MageItemId_6, m_MageItemId_7, m_MageItemId_8, m_MageItemId_9, m_MageItemId_10, m_MageItemId_11, m_MageItemId_12);
            DBCUtil.ExtractValues(m_GunnerItemId, m_DropOutItemNum, m_GunnerItemId_1, m_GunnerItemId_2, m_GunnerItemId_3, m_GunnerItemId_4, m_GunnerItemId_5, m_GunnerItemId_6, m_GunnerItemId_7, m_GunnerItemId_8, m_GunnerItemId_9, m_GunnerItemId_10, m_GunnerItemId_11, m_GunnerItemId_12);
            DBCUtil.ExtractValues(m_ItemCount, m_DropOutItemNum, m_ItemNum_1, m_ItemNum_2, m_ItemNum_3, m_ItemNum_4, m_ItemNum_5, m_ItemNum_6, m_ItemNum_7, m_ItemNum_8, m_ItemNum_9, m_ItemNum_10, m_ItemNum_11, m_ItemNum_12);

            DBCUtil.ExtractValues(m_ItemProbality, m_DropOutItemNum, m_ItemProbality_1, m_ItemProbality_2, m_ItemProbality_3, m_ItemProbality_4, m_ItemProbality_5, m_ItemProbality_6, m_ItemProbality_7, m_ItemProbality_8, m_ItemProbality_9, m_ItemProbality_10, m_ItemProbality_11, m_ItemProbality_12);
            DBCUtil.ExtractValues(m_ItemFactor, m_DropOutItemNum, m_ItemFactor_1, m_ItemFactor_2, m_ItemFactor_3, m_ItemFactor_4, m_ItemFactor_5, m_ItemFactor_6, m_ItemFactor_7, m_ItemFactor_8, m_ItemFactor_9, m_ItemFactor_10, m_ItemFactor_11, m_ItemFactor_12);

            // A new wrapper is made each time, but it refers to this same instance, so it reads
            // the current lists rather than a snapshot.
            m_AwardConfig = new BaseAwardConfigImpl(this);
        }
        #region Ctor
        /// <summary>
        /// Creates the list targets once; m_AwardConfig stays null and the counts stay 0 until a
        /// Collect method runs, so the reward methods return empty results before then.
        /// </summary>
        public AttemptAwardConfig()
        {
            m_DropCountList = new List<int>();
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
        /// Adapts this config to BaseAwardConfig by forwarding each call to the owning instance; it
        /// keeps no state beyond that reference.
        /// </summary>
        private class BaseAwardConfigImpl : BaseAwardConfig
        {
            private AttemptAwardConfig m_Config;
            internal BaseAwardConfigImpl(AttemptAwardConfig config)
            {
                m_Config = config;
            }

            public List<int> GetItemIdListByHeroId(int heroId)
            {
                return m_Config.GetItemIdListByHeroId(heroId);
            }

            public List<int> GetItemCountList(int userScore)
            {
                return m_Config.GetItemCountList(userScore);
            }

            /// <summary>
            /// The out lists are created by the owning method and handed straight through.
            /// </summary>
            public void GetDropBagItem(int heroId, out List<int> itemIdList, out List<int> itemCountList)
            {
                m_Config.GetDropBagItem(heroId, out itemIdList, out itemCountList);
            }
        }

        #region ISerializableTable Members

        /// <summary>
        /// Sequential layout fixes the record's byte order to the declaration order below; every
        /// field is 4 bytes, giving a 420-byte record. Reordering, adding or retyping a field
        /// changes that image, so records written before such a change no longer read back
        /// correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct stAttemptAwardTemplate
        {
            /// <summary>
            /// Offsets run in steps of 4: m_Id at 0, m_AwardId at 4, m_Dic at 8, and so on up to
            /// m_DropBag2 at 80.
            /// </summary>
            public int m_Id;  //ID
            public int m_AwardId;  //本次重伤奖励id
            /// <summary>
            /// An int, not text: it holds what SetValue returned for m_Dic, and ExtractString turns
            /// it back into a string through the table.
            /// </summary>
            public int m_Dic;  //描述字典
            public int m_OpNum;  //任务上限
            public int m_RollNum;
            public int m_Difficulty;  //难度
            public int m_Describe;  //描述
            public int m_DropOutMoney;  //掉钱总注数
            public float m_MoneyProbality;  //掉钱基础概率
            public float m_MoneyFactor;  //掉钱的伤害系数
            public int m_DropOutItemNum;  //装备掉落数量
            public int m_DropOutGold;  //掉金币总注数
            public float m_GoldProbality;
            public float m_GoldFactor;
            /// <summary>
            /// m_DropBagCount sits at byte 56, followed by the three count and bag pairs at bytes
            /// 60 to 83.
            /// </summary>
            public int m_DropBagCount;  //掉落包的数量
            public int m_DropNum0;  //掉落包0次数
            /// <summary>
            /// Holds the int SetValue returned for the bag list; ExtractIntList turns it back into
            /// a list through the table.
            /// </summary>
            public int m_DropBag0;  //掉落包内容
            public int m_DropNum1;  //掉落包1次数
            public int m_DropBag1;  //掉落包内容
            public int m_DropNum2;  //掉落包2次数
            public int m_DropBag2;  //掉落包内容
            /// <summary>
            /// Slot 1 occupies bytes 84 to 111: four class ids, the count, then the two floats.
            /// </summary>
            public int m_WarriorItemId_1;  // 物品战士ID
            public int m_RogueItemId_1;  // 物品盗贼ID
            public int m_MageItemId_1;  // 物品法师ID
            public int m_GunnerItemId_1;  // 物品术士ID
            public int m_ItemNum_1;  // 道具数量
            public float m_ItemProbality_1;  // 道具概率值
            public float m_ItemFactor_1;  // 道具概率值
            /// <summary>
            /// Slot 2 occupies bytes 112 to 139.
            /// </summary>
            public int m_WarriorItemId_2;  // 物品战士ID
            public int m_RogueItemId_2;  // 物品盗贼ID
            public int m_MageItemId_2;  // 物品法师ID
            public int m_GunnerItemId_2;  // 物品术士ID
            public int m_ItemNum_2;  // 道具数量
            public float m_ItemProbality_2;  // 道具概率值  
            public float m_ItemFactor_2;  // 道具概率值 

            /// <summary>
            /// Slot 3 occupies bytes 140 to 167.
            /// </summary>
            public int m_WarriorItemId_3;  // 物品战士ID
            public int m_RogueItemId_3;  // 物品盗贼ID
            public int m_MageItemId_3;  // 物品法师ID
            public int m_GunnerItemId_3;  // 物品术士ID
            public int m_ItemNum_3;  // 道具数量
            public float m_ItemProbality_3;  // 道具概率值  
            public float m_ItemFactor_3;  // 道具概率值 

            /// <summary>
            /// Slot 4 occupies bytes 168 to 195.
            /// </summary>
            public int m_WarriorItemId_4;  // 物品战士ID
            public int m_RogueItemId_4;  // 物品盗贼ID
            public int m_MageItemId_4;  // 物品法师ID
            public int m_GunnerItemId_4;  // 物品术士ID
            public int m_ItemNum_4;  // 道具数量
            public float m_ItemProbality_4;  // 道具概率值  
            public float m_ItemFactor_4;  // 道具概率值 

            /// <summary>
            /// Slot 5 occupies bytes 196 to 223.
            /// </summary>
            public int m_WarriorItemId_5;  // 物品战士ID
            public int m_RogueItemId_5;  // 物品盗贼ID
            public int m_MageItemId_5;  // 物品法师ID
            public int m_GunnerItemId_5;  // 物品术士ID
            public int m_ItemNum_5;  // 道具数量
            public float m_ItemProbality_5;  // 道具概率值  
            public float m_ItemFactor_5;  // 道具概率值 

            /// <summary>
            /// Slot 6 occupies bytes 224 to 251.
            /// </summary>
            public int m_WarriorItemId_6;  // 物品战士ID
            public int m_RogueItemId_6;  // 物品盗贼ID
            public int m_MageItemId_6;  // 物品法师ID
            public int m_GunnerItemId_6;  // 物品术士ID
            public int m_ItemNum_6;  // 道具数量
            public float m_ItemProbality_6;  // 道具概率值  
            public float m_ItemFactor_6;  // 道具概率值 

            /// <summary>
            /// Slot 7 occupies bytes 252 to 279.
            /// </summary>
            public int m_WarriorItemId_7;  // 物品战士ID
            public int m_RogueItemId_7;  // 物品盗贼ID
            public int m_MageItemId_7;  // 物品法师ID
            public int m_GunnerItemId_7;  // 物品术士ID
            public int m_ItemNum_7;  // 道具数量
            public float m_ItemProbality_7;  // 道具概率值  
            public float m_ItemFactor_7;  // 道具概率值 

            /// <summary>
            /// Slot 8 occupies bytes 280 to 307.
            /// </summary>
            public int m_WarriorItemId_8;  // 物品战士ID
            public int m_RogueItemId_8;  // 物品盗贼ID
            public int m_MageItemId_8;  // 物品法师ID
            public int m_GunnerItemId_8;  // 物品术士ID
            public int m_ItemNum_8;  // 道具数量
            public float m_ItemProbality_8;  // 道具概率值  
            public float m_ItemFactor_8;  // 道具概率值 

            /// <summary>
            /// Slot 9 occupies bytes 308 to 335.
            /// </summary>
            public int m_WarriorItemId_9;  // 物品战士ID
            public int m_RogueItemId_9;  // 物品盗贼ID
            public int m_MageItemId_9;  // 物品法师ID
            public int m_GunnerItemId_9;  // 物品术士ID
            public int m_ItemNum_9;  // 道具数量
            public float m_ItemProbality_9;  // 道具概率值  
            public float m_ItemFactor_9;  // 道具概率值 

            /// <summary>
            /// Slot 10 occupies bytes 336 to 363.
            /// </summary>
            public int m_WarriorItemId_10;  // 物品战士ID
            public int m_RogueItemId_10;  // 物品盗贼ID
            public int m_MageItemId_10;  // 物品法师ID
            public int m_GunnerItemId_10;  // 物品术士ID
            public int m_ItemNum_10;  // 道具数量
            public float m_ItemProbality_10;  // 道具概率值  
            public float m_ItemFactor_10;  // 道具概率值 

            /// <summary>
            /// Slot 11 occupies bytes 364 to 391.
            /// </summary>
            public int m_WarriorItemId_11;  // 物品战士ID
            public int m_RogueItemId_11;  // 物品盗贼ID
            public int m_MageItemId_11;  // 物品法师ID
            public int m_GunnerItemId_11;  // 物品术士ID
            public int m_ItemNum_11;  // 道具数量
            public float m_ItemProbality_11;  // 道具概率值  
            public float m_ItemFactor_11;  // 道具概率值 

            /// <summary>
            /// Slot 12 occupies bytes 392 to 419, ending the 420-byte record.
            /// </summary>
            public int m_WarriorItemId_12;  // 物品战士ID
            public int m_RogueItemId_12;  // 物品盗贼ID
            public int m_MageItemId_12;  // 物品法师ID
            public int m_GunnerItemId_12;  // 物品术士ID
            public int m_ItemNum_12;  // 道具数量
            public float m_ItemProbality_12;  // 道具概率值  
            public float m_ItemFactor_12;  // 道具概率值  
        }

        #endregion
    }
}
