/*
 * Holds one row of the skill logic table and converts it between a text-table row, a binary
 * record, and a record appended to a binary table. Both load paths fill the same fields and then
 * call AfterCollect, which turns the raw category and show-type ints into enums. AddToBinary
 * writes only the raw ints. SkillController and SkillInfo read NextSkillId, CastTime and Category
 * from these rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 技能逻辑表的一行，按技能 id 取。
    /// </summary>
    public sealed class SkillLogicData : IData2
    {
        public int Id = 0;
        /// <summary>
        /// SkillController.Init follows these links from a head skill. It stops at 0, at a missing
        /// row, or at an id already in the chain, so 101 then 102 then 101 gives two nodes.
        /// </summary>
        public int NextSkillId = 0;
        public int LiftSkillId = 0;
        public List<int> LiftCostItemList;
        public List<int> LiftCostItemNumList;
        public List<int> FormRelativeSkills;
        public int ShowScore = 0;
        /// <summary>SkillCategory</summary>
        public int m_Category = 0;
        public string ShowIconName = "";
        public string ShowAtlasPath = "";
        public int m_ShowSkillType = 0;
        /// <summary>
        /// Seconds a cast lasts. SkillController.OnTick stops the current skill once now minus its
        /// StartTime reaches CastTime. With 1.5, a skill started at 10.0 ends on the first tick at
        /// or after 11.5. With 0 it ends on the next tick.
        /// </summary>
        public float CastTime = 0f;
        public float NextInputTime = 0f;
        public float LockInputTime = 0f;
        public float SkillRangeMin = 0f;
        public float SkillRangeMax = 0f;
        public int CostEnergy = 0;
        public int ActivateLevel = 0;
        /// <summary>The impact the skill sends to the character it is cast at (0: none).</summary>
        public int ImpactToTarget = 0;
        /// <summary>
        /// Set only by AfterCollect from m_ShowSkillType, so assigning it does not change what
        /// AddToBinary writes.
        /// </summary>
        public ShowSkillTypeEnum ShowSkillType;
        /// <summary>
        /// Set by AfterCollect from m_Category. SkillInfo copies it as the skill's category, which
        /// keys SkillController's chains.
        /// </summary>
        public SkillCategory Category;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            NextSkillId = DBCUtil.ExtractNumeric<int>(node, "NextSkillId", 0);
            LiftSkillId = DBCUtil.ExtractNumeric<int>(node, "LiftSkillId", 0);
            // The three list columns pass null as their default, where the other columns pass 0,
            // 0f or an empty string.
            LiftCostItemList = DBCUtil.ExtractNumericList<int>(node, "LiftCostItemList", null);
            LiftCostItemNumList = DBCUtil.ExtractNumericList<int>(node, "LiftCostItemNumList", null);
            FormRelativeSkills = DBCUtil.ExtractNumericList<int>(node, "FormRelativeSkills", null);
            ShowScore = DBCUtil.ExtractNumeric<int>(node, "ShowScore", 0);
            m_Category = DBCUtil.ExtractNumeric<int>(node, "Category", 0);
            ShowIconName = DBCUtil.ExtractString(node, "ShowIconName", "");
            ShowAtlasPath = DBCUtil.ExtractString(node, "ShowAtlasPath", "");
            m_ShowSkillType = DBCUtil.ExtractNumeric<int>(node, "ShowSkillType", 0);
            CastTime = DBCUtil.ExtractNumeric<float>(node, "CastTime", 0f);
            NextInputTime = DBCUtil.ExtractNumeric<float>(node, "NextInputTime", 0f);
            LockInputTime = DBCUtil.ExtractNumeric<float>(node, "LockInputTime", 0f);
            SkillRangeMin = DBCUtil.ExtractNumeric<float>(node, "SkillRangeMin", 0f);
            SkillRangeMax = DBCUtil.ExtractNumeric<float>(node, "SkillRangeMax", 0f);
            CostEnergy = DBCUtil.ExtractNumeric<int>(node, "CostEnergy", 0);
            ActivateLevel = DBCUtil.ExtractNumeric<int>(node, "ActivateLevel", 0);
            ImpactToTarget = DBCUtil.ExtractNumeric<int>(node, "ImpactToTarget", 0);
            // Must follow the reads of m_Category and m_ShowSkillType, since it derives the enum
            // fields from them. A Category column of 2 gives SkillCategory.kSkillA.
            AfterCollect();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            SkillLogicDataRecord record = GetRecord(table, index);
            // Each record field holds the int that SetValue returned for that column. The Extract
            // call matching the column's type turns it back, with the same defaults as the text
            // path.
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            NextSkillId = DBCUtil.ExtractInt(table, record.NextSkillIdValue, 0);
            LiftSkillId = DBCUtil.ExtractInt(table, record.LiftSkillIdValue, 0);
            LiftCostItemList = DBCUtil.ExtractIntList(table, record.LiftCostItemListValue, null);
            LiftCostItemNumList = DBCUtil.ExtractIntList(table, record.LiftCostItemNumListValue, null);
            FormRelativeSkills = DBCUtil.ExtractIntList(table, record.FormRelativeSkillsValue, null);
            ShowScore = DBCUtil.ExtractInt(table, record.ShowScoreValue, 0);
            m_Category = DBCUtil.ExtractInt(table, record.CategoryValue, 0);
            ShowIconName = DBCUtil.ExtractString(table, record.ShowIconNameValue, "");
            ShowAtlasPath = DBCUtil.ExtractString(table, record.ShowAtlasPathValue, "");
            m_ShowSkillType = DBCUtil.ExtractInt(table, record.ShowSkillTypeValue, 0);
            // Float columns are also kept as ints in the record and come back through
            // ExtractFloat.
            CastTime = DBCUtil.ExtractFloat(table, record.CastTimeValue, 0f);
            NextInputTime = DBCUtil.ExtractFloat(table, record.NextInputTimeValue, 0f);
            LockInputTime = DBCUtil.ExtractFloat(table, record.LockInputTimeValue, 0f);
            SkillRangeMin = DBCUtil.ExtractFloat(table, record.SkillRangeMinValue, 0f);
            SkillRangeMax = DBCUtil.ExtractFloat(table, record.SkillRangeMaxValue, 0f);
            CostEnergy = DBCUtil.ExtractInt(table, record.CostEnergyValue, 0);
            ActivateLevel = DBCUtil.ExtractInt(table, record.ActivateLevelValue, 0);
            ImpactToTarget = DBCUtil.ExtractInt(table, record.ImpactToTargetValue, 0);
            AfterCollect();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Mirrors CollectDataFromBinary field by field. A column added to one of the three
            // collect or write methods has to be added to the other two and to the record struct.
            SkillLogicDataRecord record = new SkillLogicDataRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.NextSkillIdValue = DBCUtil.SetValue(table, NextSkillId, 0);
            record.LiftSkillIdValue = DBCUtil.SetValue(table, LiftSkillId, 0);
            record.LiftCostItemListValue = DBCUtil.SetValue(table, LiftCostItemList, (int[])null);
            record.LiftCostItemNumListValue = DBCUtil.SetValue(table, LiftCostItemNumList, (int[])null);
            record.FormRelativeSkillsValue = DBCUtil.SetValue(table, FormRelativeSkills, (int[])null);
            record.ShowScoreValue = DBCUtil.SetValue(table, ShowScore, 0);
            record.CategoryValue = DBCUtil.SetValue(table, m_Category, 0);
            record.ShowIconNameValue = DBCUtil.SetValue(table, ShowIconName, "");
            record.ShowAtlasPathValue = DBCUtil.SetValue(table, ShowAtlasPath, "");
            record.ShowSkillTypeValue = DBCUtil.SetValue(table, m_ShowSkillType, 0);
            record.CastTimeValue = DBCUtil.SetValue(table, CastTime, 0f);
            record.NextInputTimeValue = DBCUtil.SetValue(table, NextInputTime, 0f);
            record.LockInputTimeValue = DBCUtil.SetValue(table, LockInputTime, 0f);
            record.SkillRangeMinValue = DBCUtil.SetValue(table, SkillRangeMin, 0f);
            record.SkillRangeMaxValue = DBCUtil.SetValue(table, SkillRangeMax, 0f);
            record.CostEnergyValue = DBCUtil.SetValue(table, CostEnergy, 0);
            record.ActivateLevelValue = DBCUtil.SetValue(table, ActivateLevel, 0);
            record.ImpactToTargetValue = DBCUtil.SetValue(table, ImpactToTarget, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// The casts do no range check. An int with no named member, such as 99 for Category,
        /// becomes that numeric enum value.
        /// </summary>
        private void AfterCollect()
        {
            ShowSkillType = (ShowSkillTypeEnum)m_ShowSkillType;
            Category = (SkillCategory)m_Category;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SkillLogicDataRecord
        {
            /// <summary>
            /// Nineteen ints in declared order make 76 bytes per record. The order fixes each
            /// field's offset, so reordering or inserting fields changes how existing binary files
            /// read.
            /// </summary>
            internal int IdValue;
            internal int NextSkillIdValue;
            internal int LiftSkillIdValue;
            internal int LiftCostItemListValue;
            internal int LiftCostItemNumListValue;
            internal int FormRelativeSkillsValue;
            internal int ShowScoreValue;
            internal int CategoryValue;
            internal int ShowIconNameValue;
            internal int ShowAtlasPathValue;
            internal int ShowSkillTypeValue;
            internal int CastTimeValue;
            internal int NextInputTimeValue;
            internal int LockInputTimeValue;
            internal int SkillRangeMinValue;
            internal int SkillRangeMaxValue;
            internal int CostEnergyValue;
            internal int ActivateLevelValue;
            internal int ImpactToTargetValue;
        }

        private static unsafe SkillLogicDataRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Copies the record's first 76 bytes into the struct, so each record must be one
                // that GetBytes produced for this layout.
                return *(SkillLogicDataRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(SkillLogicDataRecord record)
        {
            // sizeof of this all-int sequential struct is 76, so every record written is exactly
            // that long.
            byte[] bytes = new byte[sizeof(SkillLogicDataRecord)];
            fixed (byte* p = bytes)
            {
                *(SkillLogicDataRecord*)p = record;
            }
            return bytes;
        }
    }
}
