/*
 * Holds one row of reward data: gold, experience and diamond amounts, a partner id, HP and MP
 * settings with model and particle names, and fourteen item slots (0 to 13). Each slot carries an
 * item id for each of four hero types, plus one count and one weight that the four share. A row is
 * filled by column name from a DBC_Row in CollectDataFromDBC, or from a fixed-size byte record in
 * CollectDataFromBinary. AddToBinary writes the same fields back as such a record, so StructInfo,
 * _ExtractData and _GetBuffer define the layout both directions share. Both fill paths end in
 * ConvertListFormValues, which builds the per-hero item lists and the weight and count lists that
 * the GetSceneReward overloads read. Those overloads therefore give usable results only after a
 * fill method has run.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// Each instance is one row keyed by m_Id. The public fields are written by the fill methods
    /// and read by the reward methods, and nothing here checks them against each other, such as
    /// m_ItemCount against the slot values.
    /// </summary>
    public sealed class SceneDropOut : IData2
    {
        /// <summary>
        /// Row key read from the ID column; GetId returns it as it stands.
        /// </summary>
        public int m_Id;
        /// <summary>
        /// Gold settings from the GoldSum, GoldMin and GoldMax columns. No method in this class
        /// reads them after loading, so how the three combine is decided by callers.
        /// </summary>
        public int m_GoldSum;
        public int m_GoldMin;
        public int m_GoldMax;
        public int m_Exp;
        public int m_Diamond;
        /// <summary>
        /// Filled from the column named FairyId, not PartnerId, so that spelling must stay in
        /// CollectDataFromDBC while the table uses it.
        /// </summary>
        public int m_PartnerId;
        /// <summary>
        /// HP count and percent; the MP pair below follows the same pattern. Neither pair is used
        /// by the reward methods in this class.
        /// </summary>
        public int m_HpCount;
        public int m_HpPercent;
        public int m_MpCount;
        public int m_MpPercent;
        /// <summary>
        /// Model and particle names for the gold, HP and MP drops. They are strings here but plain
        /// ints in StructInfo, so the binary paths convert them with DBCUtil.SetValue and
        /// DBCUtil.ExtractString.
        /// </summary>
        public string m_GoldModel;
        public string m_GoldParticle;
        public string m_HpModel;
        public string m_HpParticle;
        public string m_MpModel;
        public string m_MpParticle;
        /// <summary>
        /// Number of slots the reward methods walk, each loop running i from 0 to m_ItemCount - 1.
        /// Only slots 0 to 13 have fields, and every list below is indexed with i, so the value
        /// must not exceed the length of those lists.
        /// </summary>
        public int m_ItemCount;
        /// <summary>
        /// Slot 0: four item ids, one per hero type, then a count and a weight shared by all four.
        /// Slots 1 to 13 repeat these six fields in the same order, and StructInfo mirrors that
        /// order exactly.
        /// </summary>
        public int m_WarriorItem0;
        public int m_RogueItem0;
        public int m_MageItem0;
        public int m_GunnerItem0;
        public int m_Count0;
        public int m_Weight0;
        public int m_WarriorItem1;
        public int m_RogueItem1;
        public int m_MageItem1;
        public int m_GunnerItem1;
        public int m_Count1;
        public int m_Weight1;
        public int m_WarriorItem2;
        public int m_RogueItem2;
        public int m_MageItem2;
        public int m_GunnerItem2;
        public int m_Count2;
        public int m_Weight2;
        public int m_WarriorItem3;
        public int m_RogueItem3;
        public int m_MageItem3;
        public int m_GunnerItem3;
        public int m_Count3;
        public int m_Weight3;
        public int m_WarriorItem4;
        public int m_RogueItem4;
        public int m_MageItem4;
        public int m_GunnerItem4;
        public int m_Count4;
        public int m_Weight4;
        public int m_WarriorItem5;
        public int m_RogueItem5;
        public int m_MageItem5;
        public int m_GunnerItem5;
        public int m_Count5;
        public int m_Weight5;
        public int m_WarriorItem6;
        public int m_RogueItem6;
        public int m_MageItem6;
        public int m_GunnerItem6;
        public int m_Count6;
        public int m_Weight6;
        public int m_WarriorItem7;
        public int m_RogueItem7;
        public int m_MageItem7;
        public int m_GunnerItem7;
        public int m_Count7;
        public int m_Weight7;
        public int m_WarriorItem8;
        public int m_RogueItem8;
        public int m_MageItem8;
        public int m_GunnerItem8;
        public int m_Count8;
        public int m_Weight8;
        public int m_WarriorItem9;
        public int m_RogueItem9;
        public int m_MageItem9;
        public int m_GunnerItem9;
        public int m_Count9;
        public int m_Weight9;
        public int m_WarriorItem10;
        public int m_RogueItem10;
        public int m_MageItem10;
        public int m_GunnerItem10;
        public int m_Count10;
        public int m_Weight10;
        public int m_WarriorItem11;
        public int m_RogueItem11;
        public int m_MageItem11;
        public int m_GunnerItem11;
        public int m_Count11;
        public int m_Weight11;
        public int m_WarriorItem12;
        public int m_RogueItem12;
        public int m_MageItem12;
        public int m_GunnerItem12;
        public int m_Count12;
        public int m_Weight12;
        public int m_WarriorItem13;
        public int m_RogueItem13;
        public int m_MageItem13;
        public int m_GunnerItem13;
        public int m_Count13;
        public int m_Weight13;
        /// <summary>
        /// Per-hero item id lists built by ConvertListFormValues, in slot order.
        /// GetRewardItemByHeroId returns these list objects themselves, so a caller that edits the
        /// returned list changes this row.
        /// </summary>
        public List<int> m_WarriorItemIdList;
        public List<int> m_RogueItemIdList;
        public List<int> m_MageItemIdList;
        public List<int> m_GunnerItemIdList;
        /// <summary>
        /// Weights and counts by slot, parallel to the item id lists: index i in any of the six
        /// lists refers to slot i.
        /// </summary>
        public List<int> m_ItemWeightList;
        public List<int> m_ItemCountList;

        /// <summary>
        /// Reads every column by name, using 0 or an empty string as the default, then builds the
        /// slot lists. The method only ever returns true, so its return value says nothing about
        /// missing or malformed columns.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_GoldSum = DBCUtil.ExtractNumeric<int>(node, "GoldSum", 0);
            m_GoldMin = DBCUtil.ExtractNumeric<int>(node, "GoldMin", 0);
            m_GoldMax = DBCUtil.ExtractNumeric<int>(node, "GoldMax", 0);
            m_Exp = DBCUtil.ExtractNumeric<int>(node, "Exp", 0);
            m_Diamond = DBCUtil.ExtractNumeric<int>(node, "Diamond", 0);
            m_PartnerId = DBCUtil.ExtractNumeric<int>(node, "FairyId", 0);
            m_HpCount = DBCUtil.ExtractNumeric<int>(node, "HpCount", 0);
            m_HpPercent = DBCUtil.ExtractNumeric<int>(node, "HpPercent", 0);
            m_MpCount = DBCUtil.ExtractNumeric<int>(node, "MpCount", 0);
            m_MpPercent = DBCUtil.ExtractNumeric<int>(node, "MpPercent", 0);
            m_GoldModel = DBCUtil.ExtractString(node, "GoldModel", "");
            m_GoldParticle = DBCUtil.ExtractString(node, "GoldParticle", "");
            m_HpModel = DBCUtil.ExtractString(node, "HpModel", "");
            m_HpParticle = DBCUtil.ExtractString(node, "HpParticle", "");
            m_MpModel = DBCUtil.ExtractString(node, "MpModel", "");
            m_MpParticle = DBCUtil.ExtractString(node, "MpParticle", "");
            // ItemCount is read here, but it takes effect only in ConvertListFormValues, which
            // runs after all slot fields below are set.
            m_ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            m_WarriorItem0 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem0", 0);
            m_RogueItem0 = DBCUtil.ExtractNumeric<int>(node, "RogueItem0", 0);
            m_MageItem0 = DBCUtil.ExtractNumeric<int>(node, "MageItem0", 0);
            m_GunnerItem0 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem0", 0);
            m_Count0 = DBCUtil.ExtractNumeric<int>(node, "Count0", 0);
            m_Weight0 = DBCUtil.ExtractNumeric<int>(node, "Weight0", 0);
            m_WarriorItem1 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem1", 0);
            m_RogueItem1 = DBCUtil.ExtractNumeric<int>(node, "RogueItem1", 0);
            m_MageItem1 = DBCUtil.ExtractNumeric<int>(node, "MageItem1", 0);
            m_GunnerItem1 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem1", 0);
            m_Count1 = DBCUtil.ExtractNumeric<int>(node, "Count1", 0);
            m_Weight1 = DBCUtil.ExtractNumeric<int>(node, "Weight1", 0);
            m_WarriorItem2 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem2", 0);
            m_RogueItem2 = DBCUtil.ExtractNumeric<int>(node, "RogueItem2", 0);
            m_MageItem2 = DBCUtil.ExtractNumeric<int>(node, "MageItem2", 0);
            m_GunnerItem2 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem2", 0);
            m_Count2 = DBCUtil.ExtractNumeric<int>(node, "Count2", 0);
            m_Weight2 = DBCUtil.ExtractNumeric<int>(node, "Weight2", 0);
            m_WarriorItem3 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem3", 0);
            m_RogueItem3 = DBCUtil.ExtractNumeric<int>(node, "RogueItem3", 0);
            m_MageItem3 = DBCUtil.ExtractNumeric<int>(node, "MageItem3", 0);
            m_GunnerItem3 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem3", 0);
            m_Count3 = DBCUtil.ExtractNumeric<int>(node, "Count3", 0);
            m_Weight3 = DBCUtil.ExtractNumeric<int>(node, "Weight3", 0);
            m_WarriorItem4 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem4", 0);
            m_RogueItem4 = DBCUtil.ExtractNumeric<int>(node, "RogueItem4", 0);
            m_MageItem4 = DBCUtil.ExtractNumeric<int>(node, "MageItem4", 0);
            m_GunnerItem4 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem4", 0);
            m_Count4 = DBCUtil.ExtractNumeric<int>(node, "Count4", 0);
            m_Weight4 = DBCUtil.ExtractNumeric<int>(node, "Weight4", 0);
            m_WarriorItem5 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem5", 0);
            m_RogueItem5 = DBCUtil.ExtractNumeric<int>(node, "RogueItem5", 0);
            m_MageItem5 = DBCUtil.ExtractNumeric<int>(node, "MageItem5", 0);
            m_GunnerItem5 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem5", 0);
            m_Count5 = DBCUtil.ExtractNumeric<int>(node, "Count5", 0);
            m_Weight5 = DBCUtil.ExtractNumeric<int>(node, "Weight5", 0);
            m_WarriorItem6 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem6", 0);
            m_RogueItem6 = DBCUtil.ExtractNumeric<int>(node, "RogueItem6", 0);
            m_MageItem6 = DBCUtil.ExtractNumeric<int>(node, "MageItem6", 0);
            m_GunnerItem6 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem6", 0);
            m_Count6 = DBCUtil.ExtractNumeric<int>(node, "Count6", 0);
            m_Weight6 = DBCUtil.ExtractNumeric<int>(node, "Weight6", 0);
            m_WarriorItem7 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem7", 0);
            m_RogueItem7 = DBCUtil.ExtractNumeric<int>(node, "RogueItem7", 0);
            m_MageItem7 = DBCUtil.ExtractNumeric<int>(node, "MageItem7", 0);
            m_GunnerItem7 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem7", 0);
            m_Count7 = DBCUtil.ExtractNumeric<int>(node, "Count7", 0);
            m_Weight7 = DBCUtil.ExtractNumeric<int>(node, "Weight7", 0);
            m_WarriorItem8 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem8", 0);
            m_RogueItem8 = DBCUtil.ExtractNumeric<int>(node, "RogueItem8", 0);
            m_MageItem8 = DBCUtil.ExtractNumeric<int>(node, "MageItem8", 0);
            m_GunnerItem8 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem8", 0);
            m_Count8 = DBCUtil.ExtractNumeric<int>(node, "Count8", 0);
            m_Weight8 = DBCUtil.ExtractNumeric<int>(node, "Weight8", 0);
            m_WarriorItem9 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem9", 0);
            m_RogueItem9 = DBCUtil.ExtractNumeric<int>(node, "RogueItem9", 0);
            m_MageItem9 = DBCUtil.ExtractNumeric<int>(node, "MageItem9", 0);
            m_GunnerItem9 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem9", 0);
            m_Count9 = DBCUtil.ExtractNumeric<int>(node, "Count9", 0);
            m_Weight9 = DBCUtil.ExtractNumeric<int>(node, "Weight9", 0);
            m_WarriorItem10 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem10", 0);
            m_RogueItem10 = DBCUtil.ExtractNumeric<int>(node, "RogueItem10", 0);
            m_MageItem10 = DBCUtil.ExtractNumeric<int>(node, "MageItem10", 0);
            m_GunnerItem10 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem10", 0);
            m_Count10 = DBCUtil.ExtractNumeric<int>(node, "Count10", 0);
            m_Weight10 = DBCUtil.ExtractNumeric<int>(node, "Weight10", 0);
            m_WarriorItem11 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem11", 0);
            m_RogueItem11 = DBCUtil.ExtractNumeric<int>(node, "RogueItem11", 0);
            m_MageItem11 = DBCUtil.ExtractNumeric<int>(node, "MageItem11", 0);
            m_GunnerItem11 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem11", 0);
            m_Count11 = DBCUtil.ExtractNumeric<int>(node, "Count11", 0);
            m_Weight11 = DBCUtil.ExtractNumeric<int>(node, "Weight11", 0);
            m_WarriorItem12 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem12", 0);
            m_RogueItem12 = DBCUtil.ExtractNumeric<int>(node, "RogueItem12", 0);
            m_MageItem12 = DBCUtil.ExtractNumeric<int>(node, "MageItem12", 0);
            m_GunnerItem12 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem12", 0);
            m_Count12 = DBCUtil.ExtractNumeric<int>(node, "Count12", 0);
            m_Weight12 = DBCUtil.ExtractNumeric<int>(node, "Weight12", 0);
            m_WarriorItem13 = DBCUtil.ExtractNumeric<int>(node, "WarriorItem13", 0);
            m_RogueItem13 = DBCUtil.ExtractNumeric<int>(node, "RogueItem13", 0);
            m_MageItem13 = DBCUtil.ExtractNumeric<int>(node, "MageItem13", 0);
            m_GunnerItem13 = DBCUtil.ExtractNumeric<int>(node, "GunnerItem13", 0);
            m_Count13 = DBCUtil.ExtractNumeric<int>(node, "Count13", 0);
            m_Weight13 = DBCUtil.ExtractNumeric<int>(node, "Weight13", 0);
            // Must stay after every slot assignment, because it copies the slot fields into the
            // lists. Moved earlier, it would build the lists from default or previously loaded
            // values.
            ConvertListFormValues();

            return true;
        }

        /// <summary>
        /// Every field is an int, so the struct is plain data that can be copied byte for byte.
        /// Strings are kept as ints returned by DBCUtil.SetValue and turned back into text by
        /// DBCUtil.ExtractString. With LayoutKind.Sequential the fields keep their declared order.
        /// Adding, removing or reordering fields changes every stored record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct StructInfo
        {
            /// <summary>
            /// Field order here is the byte order of a record: 11 ints, 6 string ints, ItemCount,
            /// then 14 slots of 6 ints, 102 ints in all. sizeof(StructInfo) is therefore 408 bytes.
            /// </summary>
            public int m_Id;
            public int m_GoldSum;
            public int m_GoldMin;
            public int m_GoldMax;
            public int m_Exp;
            public int m_Diamond;
            public int m_PartnerId;
            public int m_HpCount;
            public int m_HpPercent;
            public int m_MpCount;
            public int m_MpPercent;
            public int m_GoldModel;
            public int m_GoldParticle;
            public int m_HpModel;
            public int m_HpParticle;
            public int m_MpModel;
            public int m_MpParticle;
            public int m_ItemCount;
            /// <summary>
            /// Slot groups follow in index order, six ints each, in the same order as the class
            /// fields. This lets the class fields, this struct, the binary reader and the
            /// initializer in AddToBinary be checked side by side.
            /// </summary>
            public int m_WarriorItem0;
            public int m_RogueItem0;
            public int m_MageItem0;
            public int m_GunnerItem0;
            public int m_Count0;
            public int m_Weight0;
            public int m_WarriorItem1;
            public int m_RogueItem1;
            public int m_MageItem1;
            public int m_GunnerItem1;
            public int m_Count1;
            public int m_Weight1;
            public int m_WarriorItem2;
            public int m_RogueItem2;
            public int m_MageItem2;
            public int m_GunnerItem2;
            public int m_Count2;
            public int m_Weight2;
            public int m_WarriorItem3;
            public int m_RogueItem3;
            public int m_MageItem3;
            public int m_GunnerItem3;
            public int m_Count3;
            public int m_Weight3;
            public int m_WarriorItem4;
            public int m_RogueItem4;
            public int m_MageItem4;
            public int m_GunnerItem4;
            public int m_Count4;
            public int m_Weight4;
            public int m_WarriorItem5;
            public int m_RogueItem5;
            public int m_MageItem5;
            public int m_GunnerItem5;
            public int m_Count5;
            public int m_Weight5;
            public int m_WarriorItem6;
            public int m_RogueItem6;
            public int m_MageItem6;
            public int m_GunnerItem6;
            public int m_Count6;
            public int m_Weight6;
            public int m_WarriorItem7;
            public int m_RogueItem7;
            public int m_MageItem7;
            public int m_GunnerItem7;
            public int m_Count7;
            public int m_Weight7;
            public int m_WarriorItem8;
            public int m_RogueItem8;
            public int m_MageItem8;
            public int m_GunnerItem8;
            public int m_Count8;
            public int m_Weight8;
            public int m_WarriorItem9;
            public int m_RogueItem9;
            public int m_MageItem9;
            public int m_GunnerItem9;
            public int m_Count9;
            public int m_Weight9;
            public int m_WarriorItem10;
            public int m_RogueItem10;
            public int m_MageItem10;
            public int m_GunnerItem10;
            public int m_Count10;
            public int m_Weight10;
            public int m_WarriorItem11;
            public int m_RogueItem11;
            public int m_MageItem11;
            public int m_GunnerItem11;
            public int m_Count11;
            public int m_Weight11;
            public int m_WarriorItem12;
            public int m_RogueItem12;
            public int m_MageItem12;
            public int m_GunnerItem12;
            public int m_Count12;
            public int m_Weight12;
            public int m_WarriorItem13;
            public int m_RogueItem13;
            public int m_MageItem13;
            public int m_GunnerItem13;
            public int m_Count13;
            public int m_Weight13;
        }

        /// <summary>
        /// Rebuilds the row from record index of table. The raw bytes are first copied into a
        /// StructInfo; then every stored int is passed back to DBCUtil together with the table,
        /// matching the SetValue call that produced it in AddToBinary. The index goes straight to
        /// table.Records, so an out-of-range index fails there.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // A copy of the record, so nothing below changes the bytes held in table.Records.
            StructInfo info = _ExtractData(table, index);
            // Numeric fields go through ExtractInt with the table and a default of 0, the
            // counterpart of SetValue with the same default.
            m_Id = DBCUtil.ExtractInt(table, info.m_Id, 0);
            m_GoldSum = DBCUtil.ExtractInt(table, info.m_GoldSum, 0);
            m_GoldMin = DBCUtil.ExtractInt(table, info.m_GoldMin, 0);
            m_GoldMax = DBCUtil.ExtractInt(table, info.m_GoldMax, 0);
            m_Exp = DBCUtil.ExtractInt(table, info.m_Exp, 0);
            m_Diamond = DBCUtil.ExtractInt(table, info.m_Diamond, 0);
            m_PartnerId = DBCUtil.ExtractInt(table, info.m_PartnerId, 0);
            m_HpCount = DBCUtil.ExtractInt(table, info.m_HpCount, 0);
            m_HpPercent = DBCUtil.ExtractInt(table, info.m_HpPercent, 0);
            m_MpCount = DBCUtil.ExtractInt(table, info.m_MpCount, 0);
            m_MpPercent = DBCUtil.ExtractInt(table, info.m_MpPercent, 0);
            // String fields use ExtractString with the table to turn the stored int back into
            // text, reversing SetValue on a string.
            m_GoldModel = DBCUtil.ExtractString(table, info.m_GoldModel, "");
            m_GoldParticle = DBCUtil.ExtractString(table, info.m_GoldParticle, "");
            m_HpModel = DBCUtil.ExtractString(table, info.m_HpModel, "");
            m_HpParticle = DBCUtil.ExtractString(table, info.m_HpParticle, "");
            m_MpModel = DBCUtil.ExtractString(table, info.m_MpModel, "");
            m_MpParticle = DBCUtil.ExtractString(table, info.m_MpParticle, "");
            m_ItemCount = DBCUtil.ExtractInt(table, info.m_ItemCount, 0);
            m_WarriorItem0 = DBCUtil.ExtractInt(table, info.m_WarriorItem0, 0);
            m_RogueItem0 = DBCUtil.ExtractInt(table, info.m_RogueItem0, 0);
            m_MageItem0 = DBCUtil.ExtractInt(table, info.m_MageItem0, 0);
            m_GunnerItem0 = DBCUtil.ExtractInt(table, info.m_GunnerItem0, 0);
            m_Count0 = DBCUtil.ExtractInt(table, info.m_Count0, 0);
            m_Weight0 = DBCUtil.ExtractInt(table, info.m_Weight0, 0);
            m_WarriorItem1 = DBCUtil.ExtractInt(table, info.m_WarriorItem1, 0);
            m_RogueItem1 = DBCUtil.ExtractInt(table, info.m_RogueItem1, 0);
            m_MageItem1 = DBCUtil.ExtractInt(table, info.m_MageItem1, 0);
            m_GunnerItem1 = DBCUtil.ExtractInt(table, info.m_GunnerItem1, 0);
            m_Count1 = DBCUtil.ExtractInt(table, info.m_Count1, 0);
            m_Weight1 = DBCUtil.ExtractInt(table, info.m_Weight1, 0);
            m_WarriorItem2 = DBCUtil.ExtractInt(table, info.m_WarriorItem2, 0);
            m_RogueItem2 = DBCUtil.ExtractInt(table, info.m_RogueItem2, 0);
            m_MageItem2 = DBCUtil.ExtractInt(table, info.m_MageItem2, 0);
            m_GunnerItem2 = DBCUtil.ExtractInt(table, info.m_GunnerItem2, 0);
            m_Count2 = DBCUtil.ExtractInt(table, info.m_Count2, 0);
            m_Weight2 = DBCUtil.ExtractInt(table, info.m_Weight2, 0);
            m_WarriorItem3 = DBCUtil.ExtractInt(table, info.m_WarriorItem3, 0);
            m_RogueItem3 = DBCUtil.ExtractInt(table, info.m_RogueItem3, 0);
            m_MageItem3 = DBCUtil.ExtractInt(table, info.m_MageItem3, 0);
            m_GunnerItem3 = DBCUtil.ExtractInt(table, info.m_GunnerItem3, 0);
            m_Count3 = DBCUtil.ExtractInt(table, info.m_Count3, 0);
            m_Weight3 = DBCUtil.ExtractInt(table, info.m_Weight3, 0);
            m_WarriorItem4 = DBCUtil.ExtractInt(table, info.m_WarriorItem4, 0);
            m_RogueItem4 = DBCUtil.ExtractInt(table, info.m_RogueItem4, 0);
            m_MageItem4 = DBCUtil.ExtractInt(table, info.m_MageItem4, 0);
            m_GunnerItem4 = DBCUtil.ExtractInt(table, info.m_GunnerItem4, 0);
            m_Count4 = DBCUtil.ExtractInt(table, info.m_Count4, 0);
            m_Weight4 = DBCUtil.ExtractInt(table, info.m_Weight4, 0);
            m_WarriorItem5 = DBCUtil.ExtractInt(table, info.m_WarriorItem5, 0);
            m_RogueItem5 = DBCUtil.ExtractInt(table, info.m_RogueItem5, 0);
            m_MageItem5 = DBCUtil.ExtractInt(table, info.m_MageItem5, 0);
            m_GunnerItem5 = DBCUtil.ExtractInt(table, info.m_GunnerItem5, 0);
            m_Count5 = DBCUtil.ExtractInt(table, info.m_Count5, 0);
            m_Weight5 = DBCUtil.ExtractInt(table, info.m_Weight5, 0);
            m_WarriorItem6 = DBCUtil.ExtractInt(table, info.m_WarriorItem6, 0);
            m_RogueItem6 = DBCUtil.ExtractInt(table, info.m_RogueItem6, 0);
            m_MageItem6 = DBCUtil.ExtractInt(table, info.m_MageItem6, 0);
            m_GunnerItem6 = DBCUtil.ExtractInt(table, info.m_GunnerItem6, 0);
            m_Count6 = DBCUtil.ExtractInt(table, info.m_Count6, 0);
            m_Weight6 = DBCUtil.ExtractInt(table, info.m_Weight6, 0);
            m_WarriorItem7 = DBCUtil.ExtractInt(table, info.m_WarriorItem7, 0);
            m_RogueItem7 = DBCUtil.ExtractInt(table, info.m_RogueItem7, 0);
            m_MageItem7 = DBCUtil.ExtractInt(table, info.m_MageItem7, 0);
            m_GunnerItem7 = DBCUtil.ExtractInt(table, info.m_GunnerItem7, 0);
            m_Count7 = DBCUtil.ExtractInt(table, info.m_Count7, 0);
            m_Weight7 = DBCUtil.ExtractInt(table, info.m_Weight7, 0);
            m_WarriorItem8 = DBCUtil.ExtractInt(table, info.m_WarriorItem8, 0);
            m_RogueItem8 = DBCUtil.ExtractInt(table, info.m_RogueItem8, 0);
            m_MageItem8 = DBCUtil.ExtractInt(table, info.m_MageItem8, 0);
            m_GunnerItem8 = DBCUtil.ExtractInt(table, info.m_GunnerItem8, 0);
            m_Count8 = DBCUtil.ExtractInt(table, info.m_Count8, 0);
            m_Weight8 = DBCUtil.ExtractInt(table, info.m_Weight8, 0);
            m_WarriorItem9 = DBCUtil.ExtractInt(table, info.m_WarriorItem9, 0);
            m_RogueItem9 = DBCUtil.ExtractInt(table, info.m_RogueItem9, 0);
            m_MageItem9 = DBCUtil.ExtractInt(table, info.m_MageItem9, 0);
            m_GunnerItem9 = DBCUtil.ExtractInt(table, info.m_GunnerItem9, 0);
            m_Count9 = DBCUtil.ExtractInt(table, info.m_Count9, 0);
            m_Weight9 = DBCUtil.ExtractInt(table, info.m_Weight9, 0);
            m_WarriorItem10 = DBCUtil.ExtractInt(table, info.m_WarriorItem10, 0);
            m_RogueItem10 = DBCUtil.ExtractInt(table, info.m_RogueItem10, 0);
            m_MageItem10 = DBCUtil.ExtractInt(table, info.m_MageItem10, 0);
            m_GunnerItem10 = DBCUtil.ExtractInt(table, info.m_GunnerItem10, 0);
            m_Count10 = DBCUtil.ExtractInt(table, info.m_Count10, 0);
            m_Weight10 = DBCUtil.ExtractInt(table, info.m_Weight10, 0);
            m_WarriorItem11 = DBCUtil.ExtractInt(table, info.m_WarriorItem11, 0);
            m_RogueItem11 = DBCUtil.ExtractInt(table, info.m_RogueItem11, 0);
            m_MageItem11 = DBCUtil.ExtractInt(table, info.m_MageItem11, 0);
            m_GunnerItem11 = DBCUtil.ExtractInt(table, info.m_GunnerItem11, 0);
            m_Count11 = DBCUtil.ExtractInt(table, info.m_Count11, 0);
            m_Weight11 = DBCUtil.ExtractInt(table, info.m_Weight11, 0);
            m_WarriorItem12 = DBCUtil.ExtractInt(table, info.m_WarriorItem12, 0);
            m_RogueItem12 = DBCUtil.ExtractInt(table, info.m_RogueItem12, 0);
            m_MageItem12 = DBCUtil.ExtractInt(table, info.m_MageItem12, 0);
            m_GunnerItem12 = DBCUtil.ExtractInt(table, info.m_GunnerItem12, 0);
            m_Count12 = DBCUtil.ExtractInt(table, info.m_Count12, 0);
            m_Weight12 = DBCUtil.ExtractInt(table, info.m_Weight12, 0);
            m_WarriorItem13 = DBCUtil.ExtractInt(table, info.m_WarriorItem13, 0);
            m_RogueItem13 = DBCUtil.ExtractInt(table, info.m_RogueItem13, 0);
            m_MageItem13 = DBCUtil.ExtractInt(table, info.m_MageItem13, 0);
            m_GunnerItem13 = DBCUtil.ExtractInt(table, info.m_GunnerItem13, 0);
            m_Count13 = DBCUtil.ExtractInt(table, info.m_Count13, 0);
            m_Weight13 = DBCUtil.ExtractInt(table, info.m_Weight13, 0);
            // Same final step as the DBC path, so rows loaded from either source expose the same
            // lists.
            ConvertListFormValues();

            return true;
        }

        /// <summary>
        /// Writes this row as one new record through table.Records.Add. If Records is a list that
        /// Add appends to, the record's index is the record count before the call, which is the
        /// index CollectDataFromBinary needs to read it back.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            // The object initializer runs SetValue once per field, in written order and strings
            // included, with the same defaults the readers use. _GetBuffer then copies the
            // finished struct into a new byte array.
            byte[] buffer = _GetBuffer(new StructInfo()
                {
                    m_Id = DBCUtil.SetValue(table, m_Id, 0),
                    m_GoldSum = DBCUtil.SetValue(table, m_GoldSum, 0),
                    m_GoldMin = DBCUtil.SetValue(table, m_GoldMin, 0),
                    m_GoldMax = DBCUtil.SetValue(table, m_GoldMax, 0),
                    m_Exp = DBCUtil.SetValue(table, m_Exp, 0),
                    m_Diamond = DBCUtil.SetValue(table, m_Diamond, 0),
                    m_PartnerId = DBCUtil.SetValue(table, m_PartnerId, 0),
                    m_HpCount = DBCUtil.SetValue(table, m_HpCount, 0),
                    m_HpPercent = DBCUtil.SetValue(table, m_HpPercent, 0),
                    m_MpCount = DBCUtil.SetValue(table, m_MpCount, 0),
                    m_MpPercent = DBCUtil.SetValue(table, m_MpPercent, 0),
                    m_GoldModel = DBCUtil.SetValue(table, m_GoldModel, ""),
                    m_GoldParticle = DBCUtil.SetValue(table, m_GoldParticle, ""),
                    m_HpModel = DBCUtil.SetValue(table, m_HpModel, ""),
                    m_HpParticle = DBCUtil.SetValue(table, m_HpParticle, ""),
                    m_MpModel = DBCUtil.SetValue(table, m_MpModel, ""),
                    m_MpParticle = DBCUtil.SetValue(table, m_MpParticle, ""),
                    m_ItemCount = DBCUtil.SetValue(table, m_ItemCount, 0),
                    m_WarriorItem0 = DBCUtil.SetValue(table, m_WarriorItem0, 0),
                    m_RogueItem0 = DBCUtil.SetValue(table, m_RogueItem0, 0),
                    m_MageItem0 = DBCUtil.SetValue(table, m_MageItem0, 0),
                    m_GunnerItem0 = DBCUtil.SetValue(table, m_GunnerItem0, 0),
                    m_Count0 = DBCUtil.SetValue(table, m_Count0, 0),
                    m_Weight0 = DBCUtil.SetValue(table, m_Weight0, 0),
                    m_WarriorItem1 = DBCUtil.SetValue(table, m_WarriorItem1, 0),
                    m_RogueItem1 = DBCUtil.SetValue(table, m_RogueItem1, 0),
                    m_MageItem1 = DBCUtil.SetValue(table, m_MageItem1, 0),
                    m_GunnerItem1 = DBCUtil.SetValue(table, m_GunnerItem1, 0),
                    m_Count1 = DBCUtil.SetValue(table, m_Count1, 0),
                    m_Weight1 = DBCUtil.SetValue(table, m_Weight1, 0),
                    m_WarriorItem2 = DBCUtil.SetValue(table, m_WarriorItem2, 0),
                    m_RogueItem2 = DBCUtil.SetValue(table, m_RogueItem2, 0),
                    m_MageItem2 = DBCUtil.SetValue(table, m_MageItem2, 0),
                    m_GunnerItem2 = DBCUtil.SetValue(table, m_GunnerItem2, 0),
                    m_Count2 = DBCUtil.SetValue(table, m_Count2, 0),
                    m_Weight2 = DBCUtil.SetValue(table, m_Weight2, 0),
                    m_WarriorItem3 = DBCUtil.SetValue(table, m_WarriorItem3, 0),
                    m_RogueItem3 = DBCUtil.SetValue(table, m_RogueItem3, 0),
                    m_MageItem3 = DBCUtil.SetValue(table, m_MageItem3, 0),
                    m_GunnerItem3 = DBCUtil.SetValue(table, m_GunnerItem3, 0),
                    m_Count3 = DBCUtil.SetValue(table, m_Count3, 0),
                    m_Weight3 = DBCUtil.SetValue(table, m_Weight3, 0),
                    m_WarriorItem4 = DBCUtil.SetValue(table, m_WarriorItem4, 0),
                    m_RogueItem4 = DBCUtil.SetValue(table, m_RogueItem4, 0),
                    m_MageItem4 = DBCUtil.SetValue(table, m_MageItem4, 0),
                    m_GunnerItem4 = DBCUtil.SetValue(table, m_GunnerItem4, 0),
                    m_Count4 = DBCUtil.SetValue(table, m_Count4, 0),
                    m_Weight4 = DBCUtil.SetValue(table, m_Weight4, 0),
                    m_WarriorItem5 = DBCUtil.SetValue(table, m_WarriorItem5, 0),
                    m_RogueItem5 = DBCUtil.SetValue(table, m_RogueItem5, 0),
                    m_MageItem5 = DBCUtil.SetValue(table, m_MageItem5, 0),
                    m_GunnerItem5 = DBCUtil.SetValue(table, m_GunnerItem5, 0),
                    m_Count5 = DBCUtil.SetValue(table, m_Count5, 0),
                    m_Weight5 = DBCUtil.SetValue(table, m_Weight5, 0),
                    m_WarriorItem6 = DBCUtil.SetValue(table, m_WarriorItem6, 0),
                    m_RogueItem6 = DBCUtil.SetValue(table, m_RogueItem6, 0),
                    m_MageItem6 = DBCUtil.SetValue(table, m_MageItem6, 0),
                    m_GunnerItem6 = DBCUtil.SetValue(table, m_GunnerItem6, 0),
                    m_Count6 = DBCUtil.SetValue(table, m_Count6, 0),
                    m_Weight6 = DBCUtil.SetValue(table, m_Weight6, 0),
                    m_WarriorItem7 = DBCUtil.SetValue(table, m_WarriorItem7, 0),
                    m_RogueItem7 = DBCUtil.SetValue(table, m_RogueItem7, 0),
                    m_MageItem7 = DBCUtil.SetValue(table, m_MageItem7, 0),
                    m_GunnerItem7 = DBCUtil.SetValue(table, m_GunnerItem7, 0),
                    m_Count7 = DBCUtil.SetValue(table, m_Count7, 0),
                    m_Weight7 = DBCUtil.SetValue(table, m_Weight7, 0),
                    m_WarriorItem8 = DBCUtil.SetValue(table, m_WarriorItem8, 0),
                    m_RogueItem8 = DBCUtil.SetValue(table, m_RogueItem8, 0),
                    m_MageItem8 = DBCUtil.SetValue(table, m_MageItem8, 0),
                    m_GunnerItem8 = DBCUtil.SetValue(table, m_GunnerItem8, 0),
                    m_Count8 = DBCUtil.SetValue(table, m_Count8, 0),
                    m_Weight8 = DBCUtil.SetValue(table, m_Weight8, 0),
                    m_WarriorItem9 = DBCUtil.SetValue(table, m_WarriorItem9, 0),
                    m_RogueItem9 = DBCUtil.SetValue(table, m_RogueItem9, 0),
                    m_MageItem9 = DBCUtil.SetValue(table, m_MageItem9, 0),
                    m_GunnerItem9 = DBCUtil.SetValue(table, m_GunnerItem9, 0),
                    m_Count9 = DBCUtil.SetValue(table, m_Count9, 0),
                    m_Weight9 = DBCUtil.SetValue(table, m_Weight9, 0),
                    m_WarriorItem10 = DBCUtil.SetValue(table, m_WarriorItem10, 0),
                    m_RogueItem10 = DBCUtil.SetValue(table, m_RogueItem10, 0),
                    m_MageItem10 = DBCUtil.SetValue(table, m_MageItem10, 0),
                    m_GunnerItem10 = DBCUtil.SetValue(table, m_GunnerItem10, 0),
                    m_Count10 = DBCUtil.SetValue(table, m_Count10, 0),
                    m_Weight10 = DBCUtil.SetValue(table, m_Weight10, 0),
                    m_WarriorItem11 = DBCUtil.SetValue(table, m_WarriorItem11, 0),
                    m_RogueItem11 = DBCUtil.SetValue(table, m_RogueItem11, 0),
                    m_MageItem11 = DBCUtil.SetValue(table, m_MageItem11, 0),
                    m_GunnerItem11 = DBCUtil.SetValue(table, m_GunnerItem11, 0),
                    m_Count11 = DBCUtil.SetValue(table, m_Count11, 0),
                    m_Weight11 = DBCUtil.SetValue(table, m_Weight11, 0),
                    m_WarriorItem12 = DBCUtil.SetValue(table, m_WarriorItem12, 0),
                    m_RogueItem12 = DBCUtil.SetValue(table, m_RogueItem12, 0),
                    m_MageItem12 = DBCUtil.SetValue(table, m_MageItem12, 0),
                    m_GunnerItem12 = DBCUtil.SetValue(table, m_GunnerItem12, 0),
                    m_Count12 = DBCUtil.SetValue(table, m_Count12, 0),
                    m_Weight12 = DBCUtil.SetValue(table, m_Weight12, 0),
                    m_WarriorItem13 = DBCUtil.SetValue(table, m_WarriorItem13, 0),
                    m_RogueItem13 = DBCUtil.SetValue(table, m_RogueItem13, 0),
                    m_MageItem13 = DBCUtil.SetValue(table, m_MageItem13, 0),
                    m_GunnerItem13 = DBCUtil.SetValue(table, m_GunnerItem13, 0),
                    m_Count13 = DBCUtil.SetValue(table, m_Count13, 0),
                    m_Weight13 = DBCUtil.SetValue(table, m_Weight13, 0),
                });
            // Each call adds another record, so calling it twice for one row stores the row twice.
            table.Records.Add(buffer);
        }

        /// <summary>
        /// Returns m_Id as last set by a fill method, or by a caller writing the public field.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Reinterprets a record's bytes as a StructInfo. The pointer read copies
        /// sizeof(StructInfo) bytes, 408 with the current fields, from the start of the array. A
        /// record is therefore expected to be a buffer from _GetBuffer built with the same field
        /// list.
        /// </summary>
        StructInfo _ExtractData(BinaryTable table, int row)
        {
            byte[] bytes = table.Records[row];
            StructInfo data;
            unsafe
            {
                // fixed pins the array so the garbage collector cannot move it while the pointer
                // is in use; the pin is released when the block ends.
                fixed (byte* b = bytes)
                {
                    // Dereferencing the cast pointer copies the whole struct into data, so the
                    // returned value does not alias the array.
                    data = *(StructInfo*)b;
                }
            }
            return data;
        }

        /// <summary>
        /// Inverse of _ExtractData: allocates exactly sizeof(StructInfo) bytes and writes the
        /// struct into them through a pinned pointer. The bytes follow StructInfo field order, and
        /// each int uses the byte order of the machine running the code.
        /// </summary>
        private static unsafe byte[] _GetBuffer(StructInfo data)
        {
            // A struct of 102 ints gives 408 bytes, so every record produced here has the same
            // length.
            byte[] bytes = new byte[sizeof(StructInfo)];
            unsafe
            {
                fixed (byte* b = bytes)
                {
                    // One assignment through the pointer writes all fields into the array at once.
                    StructInfo* s = (StructInfo*)b;
                    *s = data;
                }
            }
            return bytes;
        }

        /// <summary>
        /// Replaces all six lists with new ones on every call, so loading a row again does not
        /// append to the old lists. Each list is then filled from one field group, passing
        /// m_ItemCount along with all fourteen slot values of that group.
        /// </summary>
        void ConvertListFormValues()
        {
            m_WarriorItemIdList = new List<int>();
            m_RogueItemIdList = new List<int>();
            m_MageItemIdList = new List<int>();
            m_GunnerItemIdList = new List<int>();
            m_ItemWeightList = new List<int>();
            m_ItemCountList = new List<int>();
            // Each call lists slot values 0 to 13 in order, which keeps list index i tied to slot
            // i across all six lists. The reward methods rely on this when they read the same i
            // from several lists.
            DBCUtil.ExtractValues(m_WarriorItemIdList, m_ItemCount, m_WarriorItem0, m_WarriorItem1, m_WarriorItem2, m_WarriorItem3, m_WarriorItem4, m_WarriorItem5, m_WarriorItem6, m_WarriorItem7, m_WarriorItem8, m_WarriorItem9, m_WarriorItem10, m_WarriorItem11, m_WarriorItem12, m_WarriorItem13);
            DBCUtil.ExtractValues(m_RogueItemIdList, m_ItemCount, m_RogueItem0, m_RogueItem1, m_RogueItem2, m_RogueItem3, m_RogueItem4, m_RogueItem5, m_RogueItem6, m_RogueItem7, m_RogueItem8, m_RogueItem9, m_RogueItem10, m_RogueItem11, m_RogueItem12, m_RogueItem13);
            DBCUtil.ExtractValues(m_MageItemIdList, m_ItemCount, m_MageItem0, m_MageItem1, m_MageItem2, m_MageItem3, m_MageItem4, m_MageItem5, m_MageItem6, m_MageItem7, m_MageItem8, m_MageItem9, m_MageItem10, m_MageItem11, m_MageItem12, m_MageItem13);
            DBCUtil.ExtractValues(m_GunnerItemIdList, m_ItemCount, m_GunnerItem0, m_GunnerItem1, m_GunnerItem2, m_GunnerItem3, m_GunnerItem4, m_GunnerItem5, m_GunnerItem6, m_GunnerItem7, m_GunnerItem8, m_GunnerItem9, m_GunnerItem10, m_GunnerItem11, m_GunnerItem12, m_GunnerItem13);
            // Weights and counts are built with the same m_ItemCount as the item ids, keeping all
            // six lists parallel.
            DBCUtil.ExtractValues(m_ItemWeightList, m_ItemCount, m_Weight0, m_Weight1, m_Weight2, m_Weight3, m_Weight4, m_Weight5, m_Weight6, m_Weight7, m_Weight8, m_Weight9, m_Weight10, m_Weight11, m_Weight12, m_Weight13);
            DBCUtil.ExtractValues(m_ItemCountList, m_ItemCount, m_Count0, m_Count1, m_Count2, m_Count3, m_Count4, m_Count5, m_Count6, m_Count7, m_Count8, m_Count9, m_Count10, m_Count11, m_Count12, m_Count13);
        }

        /// <summary>
        /// Chooses a hero type's item id list by matching heroId against the Defines.HeroTypeId
        /// values. Any other id returns null, which both GetSceneReward overloads check before
        /// doing anything else.
        /// </summary>
        public List<int> GetRewardItemByHeroId(int heroId)
        {
            // Stays null when no case matches.
            List<int> resultList = null;
            switch (heroId)
            {
                case (int)Defines.HeroTypeId.Warrior:
                    resultList = m_WarriorItemIdList;
                    break;
                case (int)Defines.HeroTypeId.Rogue:
                    resultList = m_RogueItemIdList;
                    break;
                case (int)Defines.HeroTypeId.Mage:
                    resultList = m_MageItemIdList;
                    break;
                case (int)Defines.HeroTypeId.Gunner:
                    resultList = m_GunnerItemIdList;
                    break;
            }
            return resultList;
        }

        /// <summary>
        /// Draws one slot by weight and returns the hero's item id and the slot's count. Slot i
        /// wins when subtracting weights 0 to i first takes the seed below zero. Example: weights
        /// 50, 30 and 20 give a total of 100; a seed of 65 becomes 15 after slot 0 and -15 after
        /// slot 1, so slot 1 is chosen.
        /// </summary>
        public void GetSceneReward(int heroId, out int itemId, out int itemCount)
        {
            // Values left in place when heroId matches no hero type, or when no slot takes the
            // seed below zero: item id -1 and count 0.
            itemId = -1;
            itemCount = 0;
            int totalWeight = 0;
            List<int> heroItemIdList = GetRewardItemByHeroId(heroId);
            if (heroItemIdList == null)
            {
                return;
            }
            // The draw range is the sum of every entry in the weight list, while the loop below
            // walks only m_ItemCount slots. When the list holds exactly m_ItemCount entries, a
            // slot's chance is its weight divided by this total.
            foreach (int item in m_ItemWeightList)
            { 
                totalWeight += item;
            }
            // If Helper.Random.Next acts like System.Random.Next(int), the seed lies between 0 and
            // totalWeight - 1. With all weights 0, the total and the seed are both 0, and
            // subtracting zeros never takes it below zero, so the defaults come back.
            int seed = Helper.Random.Next(totalWeight);
            for (int i = 0; i < m_ItemCount; i++)
            {
                // Subtracting before the test means slot i covers the seeds from the sum of
                // earlier weights up to that sum plus its own weight, minus one. A slot with
                // weight 0 covers no seeds and is never chosen.
                seed -= m_ItemWeightList[i];
                if (seed < 0)
                {
                    // Reads index i from the hero list and the count list, which requires both to
                    // hold at least m_ItemCount entries.
                    itemId = heroItemIdList[i];
                    itemCount = m_ItemCountList[i];
                    return;
                }
            }
        }

        /// <summary>
        /// Rolls every used slot on its own, treating each weight as a chance out of 10000, and
        /// returns the item ids and counts of all slots that pass, in slot order. Any number of
        /// slots can drop, including none.
        /// </summary>
        public void GetSceneReward(int heroId, out List<int> itemIdList, out List<int> itemNumList)
        {
            // Both outputs are always new lists, so an unknown heroId returns two empty lists, not
            // null.
            itemIdList = new List<int>();
            itemNumList = new List<int>();
            List<int> heroItemIdList = GetRewardItemByHeroId(heroId);
            if (heroItemIdList == null)
            {
                return;
            }
            for (int i = 0; i < m_ItemCount; i++)
            {
                // A fresh roll for each slot, so one slot's result does not affect another's. If
                // Next acts like System.Random.Next(int), each roll lies between 0 and 9999.
                int seed = Helper.Random.Next(10000);
                // The test is greater-or-equal, so a weight w passes for w + 1 of the 10000
                // possible rolls. For example, 2500 passes 2501 times in 10000, 0 still passes on
                // a roll of 0, and any weight of 9999 or more always passes.
                if (m_ItemWeightList[i] >= seed)
                {
                    // Id and count are added in the same step, so index i of both outputs always
                    // describes the same drop and the two lists stay the same length.
                    itemIdList.Add(heroItemIdList[i]);
                    itemNumList.Add(m_ItemCountList[i]);
                }
            }

        }
    }
}
