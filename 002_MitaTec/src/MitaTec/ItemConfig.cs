/*
 * Holds one row of the item table: names, wear and use rules, gem and magic stone data, selling
 * price and a set of flat attribute bonuses. It loads from a text row or a binary record and
 * writes itself back as a binary record. After either load path, CreateAttrData copies the bonus
 * columns into m_AttrData, so that object only reflects the row once a load has run. The binary
 * record is a private sequential struct of 68 ints, one per column, filled by SetValue and read
 * back by the matching Extract call. A new column must be added to the field list, both load
 * paths, AddToBinary and the struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 物品表的一行（ResourcePath.GetServerConfigResource()\ItemConfig.dba），按 ItemId 取。
    /// m_Add* 列读入后装进 m_AttrData。
    /// </summary>
    public sealed class ItemConfig : IData2
    {
        /// <summary>
        /// Returned by GetId as the row's key.
        /// </summary>
        public int m_ItemId = 0;
        /// <summary>Dict 键</summary>
        public string m_ItemName = "";
        /// <summary>图标资源名</summary>
        public string m_ItemTrueName = "";
        /// <summary>Dict 键</summary>
        public string m_ItemType = "";
        /// <summary>Dict 键</summary>
        public string m_Description = "";
        public int m_Grade = 0;
        public int m_PropertyRank = 0;
        public int m_ShowType = 0;
        public int m_BindType = 0;
        /// <summary>0 为通用，否则为 PlayerConfig 的 id</summary>
        public int m_Profession = 0;
        public bool m_CanWear = false;
        public int m_WearParts = 0;
        public int m_WearLevel = 0;
        /// <summary>挂点|模型，以 | 分隔</summary>
        public string m_WearNodeAndName = "";
        public string m_Model = "";
        public string m_UiModel = "";
        /// <summary>1 为可使用</summary>
        public int m_CanUse = 0;
        public int m_UseLogicId = 0;
        /// <summary>物品id,数量 成对</summary>
        public int[] m_UseNeedItem;
        public int m_UsingPlace = 0;
        public int m_Timeout = 0;
        public int m_UpgradeStar = 0;
        public int m_StarLevelMax = 0;
        public int m_Sets = 0;
        public int m_DamageType = 0;
        public int m_TalentType = 0;
        public int m_ExperienceProvide = 0;
        // 空格子读成空表：界面不判空直接读这几列的 Count
        private static readonly int[] s_NoIds = new int[0];
        public List<int> m_CompoundItemId;
        public List<int> m_GemType;
        public int m_GemGroup = 0;
        public List<int> m_MagicType;
        /// <summary>Dict 键</summary>
        public string m_MagicAttr = "";
        public int m_MagicScore = 0;
        /// <summary>
        /// First of the flat bonus columns that CreateAttrData passes to m_AttrData. Each is stored
        /// like any other int column and also feeds that object.
        /// </summary>
        public int m_AddHpMax = 0;
        public int m_AddHpRecover = 0;
        public int m_AddEpMax = 0;
        public int m_AddEpRecover = 0;
        public int m_AddAd = 0;
        public int m_AddADp = 0;
        public int m_AddMDp = 0;
        public int m_AddCri = 0;
        public int m_AddPow = 0;
        public int m_AddBackHitPow = 0;
        public int m_AddCrackPow = 0;
        public int m_AddSpd = 0;
        public int m_AddFireDam = 0;
        public int m_AddFireErd = 0;
        public int m_AddIceDam = 0;
        public int m_AddIceErd = 0;
        public int m_AddPoisonDam = 0;
        public int m_AddPoisonErd = 0;
        public int m_AddWeight = 0;
        public int m_AddRps = 0;
        public int m_AddAttackRange = 0;
        public int m_AddRealDamage = 0;
        public int m_AddDamageResist = 0;
        public int m_AddADefenceStrike = 0;
        public int m_AddMDefenceStrike = 0;
        public int m_AddADefenceReduce = 0;
        public int m_AddMDefenceReduce = 0;
        public int m_AddBlockStrike = 0;
        public int m_AddPvpDamage = 0;
        /// <summary>
        /// Last bonus column passed to CollectData.
        /// </summary>
        public int m_AddPvpHp = 0;
        /// <summary>魔石合成的花费</summary>
        public int m_MagicCompCost = 0;
        /// <summary>魔石等级组，同组可合成</summary>
        public int m_MagicGroup = 0;
        /// <summary>合成排序标记，0 为不可合成</summary>
        public int m_CombineMark = 0;
        public int m_SellingPrice = 0;
        public int m_GemLevel = 0;
        /// <summary>
        /// Derived from the m_Add* columns by CreateAttrData, and created in the constructor, so it
        /// is not null even before any load.
        /// </summary>
        public AttrDataConfig m_AttrData;

        public ItemConfig()
        {
            // Created once here, so both load paths can call CollectData on it directly.
            m_AttrData = new AttrDataConfig();
        }

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The text path reads each column by its header name, so the order of these calls
            // doesn't matter. The binary path, by contrast, depends on the order of the struct
            // fields.
            m_ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId", 0);
            m_ItemName = DBCUtil.ExtractString(node, "ItemName", "");
            m_ItemTrueName = DBCUtil.ExtractString(node, "ItemTrueName", "");
            m_ItemType = DBCUtil.ExtractString(node, "ItemType", "");
            m_Description = DBCUtil.ExtractString(node, "Description", "");
            m_Grade = DBCUtil.ExtractNumeric<int>(node, "Grade", 0);
            m_PropertyRank = DBCUtil.ExtractNumeric<int>(node, "PropertyRank", 0);
            m_ShowType = DBCUtil.ExtractNumeric<int>(node, "ShowType", 0);
            m_BindType = DBCUtil.ExtractNumeric<int>(node, "BindType", 0);
            m_Profession = DBCUtil.ExtractNumeric<int>(node, "Profession", 0);
            m_CanWear = DBCUtil.ExtractBool(node, "CanWear", false);
            m_WearParts = DBCUtil.ExtractNumeric<int>(node, "WearParts", 0);
            m_WearLevel = DBCUtil.ExtractNumeric<int>(node, "WearLevel", 0);
            m_WearNodeAndName = DBCUtil.ExtractString(node, "WearNodeAndName", "");
            m_Model = DBCUtil.ExtractString(node, "Model", "");
            m_UiModel = DBCUtil.ExtractString(node, "UiModel", "");
            m_CanUse = DBCUtil.ExtractNumeric<int>(node, "CanUse", 0);
            m_UseLogicId = DBCUtil.ExtractNumeric<int>(node, "UseLogicId", 0);
            // The array column is parsed into int[] with null as its default.
            m_UseNeedItem = DBCUtil.ExtractNumericArray<int>(node, "UseNeedItem", null);
            m_UsingPlace = DBCUtil.ExtractNumeric<int>(node, "UsingPlace", 0);
            m_Timeout = DBCUtil.ExtractNumeric<int>(node, "Timeout", 0);
            m_UpgradeStar = DBCUtil.ExtractNumeric<int>(node, "UpgradeStar", 0);
            m_StarLevelMax = DBCUtil.ExtractNumeric<int>(node, "StarLevelMax", 0);
            m_Sets = DBCUtil.ExtractNumeric<int>(node, "Sets", 0);
            m_DamageType = DBCUtil.ExtractNumeric<int>(node, "DamageType", 0);
            m_TalentType = DBCUtil.ExtractNumeric<int>(node, "TalentType", 0);
            m_ExperienceProvide = DBCUtil.ExtractNumeric<int>(node, "ExperienceProvide", 0);
            m_CompoundItemId = DBCUtil.ExtractNumericList<int>(node, "CompoundItemId", s_NoIds);
            m_GemType = DBCUtil.ExtractNumericList<int>(node, "GemType", s_NoIds);
            m_GemGroup = DBCUtil.ExtractNumeric<int>(node, "GemGroup", 0);
            m_MagicType = DBCUtil.ExtractNumericList<int>(node, "MagicType", s_NoIds);
            m_MagicAttr = DBCUtil.ExtractString(node, "MagicAttr", "");
            m_MagicScore = DBCUtil.ExtractNumeric<int>(node, "MagicScore", 0);
            m_AddHpMax = DBCUtil.ExtractNumeric<int>(node, "AddHpMax", 0);
            m_AddHpRecover = DBCUtil.ExtractNumeric<int>(node, "AddHpRecover", 0);
            m_AddEpMax = DBCUtil.ExtractNumeric<int>(node, "AddEpMax", 0);
            m_AddEpRecover = DBCUtil.ExtractNumeric<int>(node, "AddEpRecover", 0);
            m_AddAd = DBCUtil.ExtractNumeric<int>(node, "AddAd", 0);
            m_AddADp = DBCUtil.ExtractNumeric<int>(node, "AddADp", 0);
            m_AddMDp = DBCUtil.ExtractNumeric<int>(node, "AddMDp", 0);
            m_AddCri = DBCUtil.ExtractNumeric<int>(node, "AddCri", 0);
            m_AddPow = DBCUtil.ExtractNumeric<int>(node, "AddPow", 0);
            m_AddBackHitPow = DBCUtil.ExtractNumeric<int>(node, "AddBackHitPow", 0);
            m_AddCrackPow = DBCUtil.ExtractNumeric<int>(node, "AddCrackPow", 0);
            m_AddSpd = DBCUtil.ExtractNumeric<int>(node, "AddSpd", 0);
            m_AddFireDam = DBCUtil.ExtractNumeric<int>(node, "AddFireDam", 0);
            m_AddFireErd = DBCUtil.ExtractNumeric<int>(node, "AddFireErd", 0);
            m_AddIceDam = DBCUtil.ExtractNumeric<int>(node, "AddIceDam", 0);
            m_AddIceErd = DBCUtil.ExtractNumeric<int>(node, "AddIceErd", 0);
            m_AddPoisonDam = DBCUtil.ExtractNumeric<int>(node, "AddPoisonDam", 0);
            m_AddPoisonErd = DBCUtil.ExtractNumeric<int>(node, "AddPoisonErd", 0);
            m_AddWeight = DBCUtil.ExtractNumeric<int>(node, "AddWeight", 0);
            m_AddRps = DBCUtil.ExtractNumeric<int>(node, "AddRps", 0);
            m_AddAttackRange = DBCUtil.ExtractNumeric<int>(node, "AddAttackRange", 0);
            m_AddRealDamage = DBCUtil.ExtractNumeric<int>(node, "AddRealDamage", 0);
            m_AddDamageResist = DBCUtil.ExtractNumeric<int>(node, "AddDamageResist", 0);
            m_AddADefenceStrike = DBCUtil.ExtractNumeric<int>(node, "AddADefenceStrike", 0);
            m_AddMDefenceStrike = DBCUtil.ExtractNumeric<int>(node, "AddMDefenceStrike", 0);
            m_AddADefenceReduce = DBCUtil.ExtractNumeric<int>(node, "AddADefenceReduce", 0);
            m_AddMDefenceReduce = DBCUtil.ExtractNumeric<int>(node, "AddMDefenceReduce", 0);
            m_AddBlockStrike = DBCUtil.ExtractNumeric<int>(node, "AddBlockStrike", 0);
            m_AddPvpDamage = DBCUtil.ExtractNumeric<int>(node, "AddPvpDamage", 0);
            m_AddPvpHp = DBCUtil.ExtractNumeric<int>(node, "AddPvpHp", 0);
            m_MagicCompCost = DBCUtil.ExtractNumeric<int>(node, "MagicCompCost", 0);
            m_MagicGroup = DBCUtil.ExtractNumeric<int>(node, "MagicGroup", 0);
            m_CombineMark = DBCUtil.ExtractNumeric<int>(node, "CombineMark", 0);
            m_SellingPrice = DBCUtil.ExtractNumeric<int>(node, "SellingPrice", 0);
            m_GemLevel = DBCUtil.ExtractNumeric<int>(node, "GemLevel", 0);
            // Must run after every m_Add* column is read. Called earlier, it would fill m_AttrData
            // with the previous values or zeros.
            CreateAttrData();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Each Extract call must read the struct field that AddToBinary wrote for the same
            // column; a swapped field quietly loads another column's value.
            ItemConfigRecord record = GetRecord(table, index);
            m_ItemId = DBCUtil.ExtractInt(table, record.ItemIdValue, 0);
            m_ItemName = DBCUtil.ExtractString(table, record.ItemNameValue, "");
            m_ItemTrueName = DBCUtil.ExtractString(table, record.ItemTrueNameValue, "");
            m_ItemType = DBCUtil.ExtractString(table, record.ItemTypeValue, "");
            m_Description = DBCUtil.ExtractString(table, record.DescriptionValue, "");
            m_Grade = DBCUtil.ExtractInt(table, record.GradeValue, 0);
            m_PropertyRank = DBCUtil.ExtractInt(table, record.PropertyRankValue, 0);
            m_ShowType = DBCUtil.ExtractInt(table, record.ShowTypeValue, 0);
            m_BindType = DBCUtil.ExtractInt(table, record.BindTypeValue, 0);
            m_Profession = DBCUtil.ExtractInt(table, record.ProfessionValue, 0);
            m_CanWear = DBCUtil.ExtractBool(table, record.CanWearValue, false);
            m_WearParts = DBCUtil.ExtractInt(table, record.WearPartsValue, 0);
            m_WearLevel = DBCUtil.ExtractInt(table, record.WearLevelValue, 0);
            m_WearNodeAndName = DBCUtil.ExtractString(table, record.WearNodeAndNameValue, "");
            m_Model = DBCUtil.ExtractString(table, record.ModelValue, "");
            m_UiModel = DBCUtil.ExtractString(table, record.UiModelValue, "");
            m_CanUse = DBCUtil.ExtractInt(table, record.CanUseValue, 0);
            m_UseLogicId = DBCUtil.ExtractInt(table, record.UseLogicIdValue, 0);
            // Same null default as the text path.
            m_UseNeedItem = DBCUtil.ExtractIntArray(table, record.UseNeedItemValue, null);
            m_UsingPlace = DBCUtil.ExtractInt(table, record.UsingPlaceValue, 0);
            m_Timeout = DBCUtil.ExtractInt(table, record.TimeoutValue, 0);
            m_UpgradeStar = DBCUtil.ExtractInt(table, record.UpgradeStarValue, 0);
            m_StarLevelMax = DBCUtil.ExtractInt(table, record.StarLevelMaxValue, 0);
            m_Sets = DBCUtil.ExtractInt(table, record.SetsValue, 0);
            m_DamageType = DBCUtil.ExtractInt(table, record.DamageTypeValue, 0);
            m_TalentType = DBCUtil.ExtractInt(table, record.TalentTypeValue, 0);
            m_ExperienceProvide = DBCUtil.ExtractInt(table, record.ExperienceProvideValue, 0);
            // Same s_NoIds default as the text path, so both load paths treat the list columns
            // alike.
            m_CompoundItemId = DBCUtil.ExtractIntList(table, record.CompoundItemIdValue, s_NoIds);
            m_GemType = DBCUtil.ExtractIntList(table, record.GemTypeValue, s_NoIds);
            m_GemGroup = DBCUtil.ExtractInt(table, record.GemGroupValue, 0);
            m_MagicType = DBCUtil.ExtractIntList(table, record.MagicTypeValue, s_NoIds);
            m_MagicAttr = DBCUtil.ExtractString(table, record.MagicAttrValue, "");
            m_MagicScore = DBCUtil.ExtractInt(table, record.MagicScoreValue, 0);
            m_AddHpMax = DBCUtil.ExtractInt(table, record.AddHpMaxValue, 0);
            m_AddHpRecover = DBCUtil.ExtractInt(table, record.AddHpRecoverValue, 0);
            m_AddEpMax = DBCUtil.ExtractInt(table, record.AddEpMaxValue, 0);
            m_AddEpRecover = DBCUtil.ExtractInt(table, record.AddEpRecoverValue, 0);
            m_AddAd = DBCUtil.ExtractInt(table, record.AddAdValue, 0);
            m_AddADp = DBCUtil.ExtractInt(table, record.AddADpValue, 0);
            m_AddMDp = DBCUtil.ExtractInt(table, record.AddMDpValue, 0);
            m_AddCri = DBCUtil.ExtractInt(table, record.AddCriValue, 0);
            m_AddPow = DBCUtil.ExtractInt(table, record.AddPowValue, 0);
            m_AddBackHitPow = DBCUtil.ExtractInt(table, record.AddBackHitPowValue, 0);
            m_AddCrackPow = DBCUtil.ExtractInt(table, record.AddCrackPowValue, 0);
            m_AddSpd = DBCUtil.ExtractInt(table, record.AddSpdValue, 0);
            m_AddFireDam = DBCUtil.ExtractInt(table, record.AddFireDamValue, 0);
            m_AddFireErd = DBCUtil.ExtractInt(table, record.AddFireErdValue, 0);
            m_AddIceDam = DBCUtil.ExtractInt(table, record.AddIceDamValue, 0);
            m_AddIceErd = DBCUtil.ExtractInt(table, record.AddIceErdValue, 0);
            m_AddPoisonDam = DBCUtil.ExtractInt(table, record.AddPoisonDamValue, 0);
            m_AddPoisonErd = DBCUtil.ExtractInt(table, record.AddPoisonErdValue, 0);
            m_AddWeight = DBCUtil.ExtractInt(table, record.AddWeightValue, 0);
            m_AddRps = DBCUtil.ExtractInt(table, record.AddRpsValue, 0);
            m_AddAttackRange = DBCUtil.ExtractInt(table, record.AddAttackRangeValue, 0);
            m_AddRealDamage = DBCUtil.ExtractInt(table, record.AddRealDamageValue, 0);
            m_AddDamageResist = DBCUtil.ExtractInt(table, record.AddDamageResistValue, 0);
            m_AddADefenceStrike = DBCUtil.ExtractInt(table, record.AddADefenceStrikeValue, 0);
            m_AddMDefenceStrike = DBCUtil.ExtractInt(table, record.AddMDefenceStrikeValue, 0);
            m_AddADefenceReduce = DBCUtil.ExtractInt(table, record.AddADefenceReduceValue, 0);
            m_AddMDefenceReduce = DBCUtil.ExtractInt(table, record.AddMDefenceReduceValue, 0);
            m_AddBlockStrike = DBCUtil.ExtractInt(table, record.AddBlockStrikeValue, 0);
            m_AddPvpDamage = DBCUtil.ExtractInt(table, record.AddPvpDamageValue, 0);
            m_AddPvpHp = DBCUtil.ExtractInt(table, record.AddPvpHpValue, 0);
            m_MagicCompCost = DBCUtil.ExtractInt(table, record.MagicCompCostValue, 0);
            m_MagicGroup = DBCUtil.ExtractInt(table, record.MagicGroupValue, 0);
            m_CombineMark = DBCUtil.ExtractInt(table, record.CombineMarkValue, 0);
            m_SellingPrice = DBCUtil.ExtractInt(table, record.SellingPriceValue, 0);
            m_GemLevel = DBCUtil.ExtractInt(table, record.GemLevelValue, 0);
            // As in the text path, this runs only after every bonus column is loaded.
            CreateAttrData();
            return true;
        }

        /// <summary>
        /// Converts every column through SetValue, which also receives the table, and keeps only
        /// the returned ints in the record. The packed bytes are then appended, so a row's index in
        /// table.Records is the order in which AddToBinary was called.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ItemConfigRecord record = new ItemConfigRecord();
            record.ItemIdValue = DBCUtil.SetValue(table, m_ItemId, 0);
            record.ItemNameValue = DBCUtil.SetValue(table, m_ItemName, "");
            record.ItemTrueNameValue = DBCUtil.SetValue(table, m_ItemTrueName, "");
            record.ItemTypeValue = DBCUtil.SetValue(table, m_ItemType, "");
            record.DescriptionValue = DBCUtil.SetValue(table, m_Description, "");
            record.GradeValue = DBCUtil.SetValue(table, m_Grade, 0);
            record.PropertyRankValue = DBCUtil.SetValue(table, m_PropertyRank, 0);
            record.ShowTypeValue = DBCUtil.SetValue(table, m_ShowType, 0);
            record.BindTypeValue = DBCUtil.SetValue(table, m_BindType, 0);
            record.ProfessionValue = DBCUtil.SetValue(table, m_Profession, 0);
            // The bool is written into one int slot like every other column.
            record.CanWearValue = DBCUtil.SetValue(table, m_CanWear, false);
            record.WearPartsValue = DBCUtil.SetValue(table, m_WearParts, 0);
            record.WearLevelValue = DBCUtil.SetValue(table, m_WearLevel, 0);
            record.WearNodeAndNameValue = DBCUtil.SetValue(table, m_WearNodeAndName, "");
            record.ModelValue = DBCUtil.SetValue(table, m_Model, "");
            record.UiModelValue = DBCUtil.SetValue(table, m_UiModel, "");
            record.CanUseValue = DBCUtil.SetValue(table, m_CanUse, 0);
            record.UseLogicIdValue = DBCUtil.SetValue(table, m_UseLogicId, 0);
            // The cast gives the null default the type int[], which selects the int[] overload of
            // SetValue.
            record.UseNeedItemValue = DBCUtil.SetValue(table, m_UseNeedItem, (int[])null);
            record.UsingPlaceValue = DBCUtil.SetValue(table, m_UsingPlace, 0);
            record.TimeoutValue = DBCUtil.SetValue(table, m_Timeout, 0);
            record.UpgradeStarValue = DBCUtil.SetValue(table, m_UpgradeStar, 0);
            record.StarLevelMaxValue = DBCUtil.SetValue(table, m_StarLevelMax, 0);
            record.SetsValue = DBCUtil.SetValue(table, m_Sets, 0);
            record.DamageTypeValue = DBCUtil.SetValue(table, m_DamageType, 0);
            record.TalentTypeValue = DBCUtil.SetValue(table, m_TalentType, 0);
            record.ExperienceProvideValue = DBCUtil.SetValue(table, m_ExperienceProvide, 0);
            // The list columns are written with the same int[] null default as the array column.
            record.CompoundItemIdValue = DBCUtil.SetValue(table, m_CompoundItemId, (int[])null);
            record.GemTypeValue = DBCUtil.SetValue(table, m_GemType, (int[])null);
            record.GemGroupValue = DBCUtil.SetValue(table, m_GemGroup, 0);
            record.MagicTypeValue = DBCUtil.SetValue(table, m_MagicType, (int[])null);
            record.MagicAttrValue = DBCUtil.SetValue(table, m_MagicAttr, "");
            record.MagicScoreValue = DBCUtil.SetValue(table, m_MagicScore, 0);
            record.AddHpMaxValue = DBCUtil.SetValue(table, m_AddHpMax, 0);
            record.AddHpRecoverValue = DBCUtil.SetValue(table, m_AddHpRecover, 0);
            record.AddEpMaxValue = DBCUtil.SetValue(table, m_AddEpMax, 0);
            record.AddEpRecoverValue = DBCUtil.SetValue(table, m_AddEpRecover, 0);
            record.AddAdValue = DBCUtil.SetValue(table, m_AddAd, 0);
            record.AddADpValue = DBCUtil.SetValue(table, m_AddADp, 0);
            record.AddMDpValue = DBCUtil.SetValue(table, m_AddMDp, 0);
            record.AddCriValue = DBCUtil.SetValue(table, m_AddCri, 0);
            record.AddPowValue = DBCUtil.SetValue(table, m_AddPow, 0);
            record.AddBackHitPowValue = DBCUtil.SetValue(table, m_AddBackHitPow, 0);
            record.AddCrackPowValue = DBCUtil.SetValue(table, m_AddCrackPow, 0);
            record.AddSpdValue = DBCUtil.SetValue(table, m_AddSpd, 0);
            record.AddFireDamValue = DBCUtil.SetValue(table, m_AddFireDam, 0);
            record.AddFireErdValue = DBCUtil.SetValue(table, m_AddFireErd, 0);
            record.AddIceDamValue = DBCUtil.SetValue(table, m_AddIceDam, 0);
            record.AddIceErdValue = DBCUtil.SetValue(table, m_AddIceErd, 0);
            record.AddPoisonDamValue = DBCUtil.SetValue(table, m_AddPoisonDam, 0);
            record.AddPoisonErdValue = DBCUtil.SetValue(table, m_AddPoisonErd, 0);
            record.AddWeightValue = DBCUtil.SetValue(table, m_AddWeight, 0);
            record.AddRpsValue = DBCUtil.SetValue(table, m_AddRps, 0);
            record.AddAttackRangeValue = DBCUtil.SetValue(table, m_AddAttackRange, 0);
            record.AddRealDamageValue = DBCUtil.SetValue(table, m_AddRealDamage, 0);
            record.AddDamageResistValue = DBCUtil.SetValue(table, m_AddDamageResist, 0);
            record.AddADefenceStrikeValue = DBCUtil.SetValue(table, m_AddADefenceStrike, 0);
            record.AddMDefenceStrikeValue = DBCUtil.SetValue(table, m_AddMDefenceStrike, 0);
            record.AddADefenceReduceValue = DBCUtil.SetValue(table, m_AddADefenceReduce, 0);
            record.AddMDefenceReduceValue = DBCUtil.SetValue(table, m_AddMDefenceReduce, 0);
            record.AddBlockStrikeValue = DBCUtil.SetValue(table, m_AddBlockStrike, 0);
            record.AddPvpDamageValue = DBCUtil.SetValue(table, m_AddPvpDamage, 0);
            record.AddPvpHpValue = DBCUtil.SetValue(table, m_AddPvpHp, 0);
            record.MagicCompCostValue = DBCUtil.SetValue(table, m_MagicCompCost, 0);
            record.MagicGroupValue = DBCUtil.SetValue(table, m_MagicGroup, 0);
            record.CombineMarkValue = DBCUtil.SetValue(table, m_CombineMark, 0);
            record.SellingPriceValue = DBCUtil.SetValue(table, m_SellingPrice, 0);
            record.GemLevelValue = DBCUtil.SetValue(table, m_GemLevel, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_ItemId;
        }

        /// <summary>
        /// 把 m_Add* 列装进 m_AttrData，两个读取路径之后都调用。
        /// </summary>
        private void CreateAttrData()
        {
            // Arguments are positional: the bonus columns follow CollectData's parameter order,
            // with 0 in the third and fourteenth slots, so inserting a column shifts every later
            // argument.
            m_AttrData.CollectData(m_AddHpMax, m_AddHpRecover, 0, m_AddEpMax, m_AddEpRecover, m_AddAd, m_AddADp, m_AddMDp, m_AddCri, m_AddPow, m_AddBackHitPow, m_AddCrackPow, m_AddSpd, 0, m_AddFireDam, m_AddFireErd, m_AddIceDam, m_AddIceErd, m_AddPoisonDam, m_AddPoisonErd, m_AddWeight, m_AddRps, m_AddAttackRange, m_AddRealDamage, m_AddDamageResist, m_AddADefenceStrike, m_AddMDefenceStrike, m_AddADefenceReduce, m_AddMDefenceReduce, m_AddBlockStrike, m_AddPvpDamage, m_AddPvpHp);
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ItemConfigRecord
        {
            /// <summary>
            /// The fields below must keep the order in which AddToBinary fills them and the read
            /// path extracts them. With 68 int fields in sequential layout, a record is 272 bytes.
            /// </summary>
            internal int ItemIdValue;
            internal int ItemNameValue;
            internal int ItemTrueNameValue;
            internal int ItemTypeValue;
            internal int DescriptionValue;
            internal int GradeValue;
            internal int PropertyRankValue;
            internal int ShowTypeValue;
            internal int BindTypeValue;
            internal int ProfessionValue;
            internal int CanWearValue;
            internal int WearPartsValue;
            internal int WearLevelValue;
            internal int WearNodeAndNameValue;
            internal int ModelValue;
            internal int UiModelValue;
            internal int CanUseValue;
            internal int UseLogicIdValue;
            /// <summary>
            /// Holds the int that SetValue returned for the array, not the array itself.
            /// </summary>
            internal int UseNeedItemValue;
            internal int UsingPlaceValue;
            internal int TimeoutValue;
            internal int UpgradeStarValue;
            internal int StarLevelMaxValue;
            internal int SetsValue;
            internal int DamageTypeValue;
            internal int TalentTypeValue;
            internal int ExperienceProvideValue;
            internal int CompoundItemIdValue;
            internal int GemTypeValue;
            internal int GemGroupValue;
            internal int MagicTypeValue;
            internal int MagicAttrValue;
            internal int MagicScoreValue;
            internal int AddHpMaxValue;
            internal int AddHpRecoverValue;
            internal int AddEpMaxValue;
            internal int AddEpRecoverValue;
            internal int AddAdValue;
            internal int AddADpValue;
            internal int AddMDpValue;
            internal int AddCriValue;
            internal int AddPowValue;
            internal int AddBackHitPowValue;
            internal int AddCrackPowValue;
            internal int AddSpdValue;
            internal int AddFireDamValue;
            internal int AddFireErdValue;
            internal int AddIceDamValue;
            internal int AddIceErdValue;
            internal int AddPoisonDamValue;
            internal int AddPoisonErdValue;
            internal int AddWeightValue;
            internal int AddRpsValue;
            internal int AddAttackRangeValue;
            internal int AddRealDamageValue;
            internal int AddDamageResistValue;
            internal int AddADefenceStrikeValue;
            internal int AddMDefenceStrikeValue;
            internal int AddADefenceReduceValue;
            internal int AddMDefenceReduceValue;
            internal int AddBlockStrikeValue;
            internal int AddPvpDamageValue;
            internal int AddPvpHpValue;
            internal int MagicCompCostValue;
            internal int MagicGroupValue;
            internal int CombineMarkValue;
            internal int SellingPriceValue;
            internal int GemLevelValue;
        }

        /// <summary>
        /// Pins the stored array and copies 272 bytes out as the struct. The array at index must be
        /// at least that long, or the copy reads past its end.
        /// </summary>
        private static unsafe ItemConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ItemConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ItemConfigRecord record)
        {
            // The size comes from sizeof, so it always matches the struct as compiled, and it is
            // the length that GetRecord expects to read back.
            byte[] bytes = new byte[sizeof(ItemConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ItemConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
