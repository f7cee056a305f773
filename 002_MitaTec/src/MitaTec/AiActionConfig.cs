/*
 * Holds one row of the AI action table and moves it between three forms. CollectDataFromDBC reads
 * named columns from a text row. AddToBinary turns each field into an int through DBCUtil.SetValue
 * and appends all of them as one fixed-layout record. CollectDataFromBinary reads that record back
 * by its index. Each field uses the same default in all three methods, so a missing column and a
 * default value give the same result. A new field needs a column read, a record slot, a SetValue
 * call and an extract call in matching places.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// AI 行为表的一行（Config/AiAction.txt），按 Id 取。
    /// </summary>
    public sealed class AiActionConfig : IData2
    {
        public int Id = 0;
        /// <summary>1站立 2走 3跑 4技能 5嘲讽 6加impact 7侧跑</summary>
        public int AiActionType = 0;
        public bool CanInterrupt = false;
        public string ActionParam0 = "";
        /// <summary>冷却与持续时间（毫秒，持续 0 为不限），触发几率（百分比），限定的 npc 类型（0 为不限）</summary>
        public int CoolDown = 0;
        /// <summary>
        /// In AiActionInfo.IsTimeOut, a LastTime of 0 or less means the action never times out.
        /// </summary>
        public int LastTime = 0;
        public int Rate = 100;
        /// <summary>
        /// In AiActionInfo.IsSatifyUser, an NpcType of 0 or less accepts every npc type.
        /// </summary>
        public int NpcType = 0;
        /// <summary>与目标的距离区间，自身/目标/主人的血量比例区间（0..1）</summary>
        public float MinDistance = 0f;
        /// <summary>
        /// In AiActionInfo.IsSatifyDis, a MaxDistance of 0 or less puts no upper bound on distance.
        /// </summary>
        public float MaxDistance = 0f;
        public float SelfHpMin = 0f;
        /// <summary>
        /// The Max bounds default to 1 and the Min bounds to 0, so an unset pair accepts every
        /// health ratio from 0 to 1, bounds included.
        /// </summary>
        public float SelfHpMax = 1f;
        public float TargetHpMin = 0f;
        public float TargetHpMax = 1f;
        public float OwnerHpMin = 0f;
        public float OwnerHpMax = 1f;
        /// <summary>技能连招（动作类型 4）与够不到时是否移动去释放</summary>
        public List<int> SkillCombo;
        public bool CanMoveToCast = false;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            AiActionType = DBCUtil.ExtractNumeric<int>(node, "AiActionType", 0);
            CanInterrupt = DBCUtil.ExtractBool(node, "CanInterrupt", false);
            ActionParam0 = DBCUtil.ExtractString(node, "ActionParam0", "");
            CoolDown = DBCUtil.ExtractNumeric<int>(node, "CoolDown", 0);
            LastTime = DBCUtil.ExtractNumeric<int>(node, "LastTime", 0);
            Rate = DBCUtil.ExtractNumeric<int>(node, "Rate", 100);
            NpcType = DBCUtil.ExtractNumeric<int>(node, "NpcType", 0);
            MinDistance = DBCUtil.ExtractNumeric<float>(node, "MinDistance", 0f);
            MaxDistance = DBCUtil.ExtractNumeric<float>(node, "MaxDistance", 0f);
            SelfHpMin = DBCUtil.ExtractNumeric<float>(node, "SelfHpMin", 0f);
            SelfHpMax = DBCUtil.ExtractNumeric<float>(node, "SelfHpMax", 1f);
            TargetHpMin = DBCUtil.ExtractNumeric<float>(node, "TargetHpMin", 0f);
            TargetHpMax = DBCUtil.ExtractNumeric<float>(node, "TargetHpMax", 1f);
            OwnerHpMin = DBCUtil.ExtractNumeric<float>(node, "OwnerHpMin", 0f);
            OwnerHpMax = DBCUtil.ExtractNumeric<float>(node, "OwnerHpMax", 1f);
            SkillCombo = DBCUtil.ExtractNumericList<int>(node, "SkillCombo", null);
            CanMoveToCast = DBCUtil.ExtractBool(node, "CanMoveToCast", false);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            AiActionConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            AiActionType = DBCUtil.ExtractInt(table, record.AiActionTypeValue, 0);
            CanInterrupt = DBCUtil.ExtractBool(table, record.CanInterruptValue, false);
            ActionParam0 = DBCUtil.ExtractString(table, record.ActionParam0Value, "");
            CoolDown = DBCUtil.ExtractInt(table, record.CoolDownValue, 0);
            LastTime = DBCUtil.ExtractInt(table, record.LastTimeValue, 0);
            Rate = DBCUtil.ExtractInt(table, record.RateValue, 100);
            NpcType = DBCUtil.ExtractInt(table, record.NpcTypeValue, 0);
            MinDistance = DBCUtil.ExtractFloat(table, record.MinDistanceValue, 0f);
            MaxDistance = DBCUtil.ExtractFloat(table, record.MaxDistanceValue, 0f);
            SelfHpMin = DBCUtil.ExtractFloat(table, record.SelfHpMinValue, 0f);
            SelfHpMax = DBCUtil.ExtractFloat(table, record.SelfHpMaxValue, 1f);
            TargetHpMin = DBCUtil.ExtractFloat(table, record.TargetHpMinValue, 0f);
            TargetHpMax = DBCUtil.ExtractFloat(table, record.TargetHpMaxValue, 1f);
            OwnerHpMin = DBCUtil.ExtractFloat(table, record.OwnerHpMinValue, 0f);
            OwnerHpMax = DBCUtil.ExtractFloat(table, record.OwnerHpMaxValue, 1f);
            SkillCombo = DBCUtil.ExtractIntList(table, record.SkillComboValue, null);
            CanMoveToCast = DBCUtil.ExtractBool(table, record.CanMoveToCastValue, false);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Each value goes into the record slot of the same name. CollectDataFromBinary reads
            // the same slots back, so the two methods must pair fields and slots identically.
            AiActionConfigRecord record = new AiActionConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.AiActionTypeValue = DBCUtil.SetValue(table, AiActionType, 0);
            record.CanInterruptValue = DBCUtil.SetValue(table, CanInterrupt, false);
            record.ActionParam0Value = DBCUtil.SetValue(table, ActionParam0, "");
            record.CoolDownValue = DBCUtil.SetValue(table, CoolDown, 0);
            record.LastTimeValue = DBCUtil.SetValue(table, LastTime, 0);
            record.RateValue = DBCUtil.SetValue(table, Rate, 100);
            record.NpcTypeValue = DBCUtil.SetValue(table, NpcType, 0);
            record.MinDistanceValue = DBCUtil.SetValue(table, MinDistance, 0f);
            record.MaxDistanceValue = DBCUtil.SetValue(table, MaxDistance, 0f);
            record.SelfHpMinValue = DBCUtil.SetValue(table, SelfHpMin, 0f);
            record.SelfHpMaxValue = DBCUtil.SetValue(table, SelfHpMax, 1f);
            record.TargetHpMinValue = DBCUtil.SetValue(table, TargetHpMin, 0f);
            record.TargetHpMaxValue = DBCUtil.SetValue(table, TargetHpMax, 1f);
            record.OwnerHpMinValue = DBCUtil.SetValue(table, OwnerHpMin, 0f);
            record.OwnerHpMaxValue = DBCUtil.SetValue(table, OwnerHpMax, 1f);
            // The cast gives the null default the int-array type, so the list overload of SetValue
            // is picked.
            record.SkillComboValue = DBCUtil.SetValue(table, SkillCombo, (int[])null);
            record.CanMoveToCastValue = DBCUtil.SetValue(table, CanMoveToCast, false);
            // Each call appends one record, so a row's index in Records follows the order in which
            // AddToBinary is called.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AiActionConfigRecord
        {
            /// <summary>
            /// Every slot is an int whatever the field's type, because it holds what SetValue
            /// returned. Changing the slot order changes the byte layout, so tables written with
            /// the old order would be read wrongly.
            /// </summary>
            internal int IdValue;
            internal int AiActionTypeValue;
            internal int CanInterruptValue;
            internal int ActionParam0Value;
            internal int CoolDownValue;
            internal int LastTimeValue;
            internal int RateValue;
            internal int NpcTypeValue;
            internal int MinDistanceValue;
            internal int MaxDistanceValue;
            internal int SelfHpMinValue;
            internal int SelfHpMaxValue;
            internal int TargetHpMinValue;
            internal int TargetHpMaxValue;
            internal int OwnerHpMinValue;
            internal int OwnerHpMaxValue;
            internal int SkillComboValue;
            internal int CanMoveToCastValue;
        }

        private static unsafe AiActionConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads sizeof(AiActionConfigRecord) bytes, which is 18 ints, from the start of
                // the row, so the stored row must be at least that long.
                return *(AiActionConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(AiActionConfigRecord record)
        {
            // The array is sized by the struct, so every record written here has the length
            // GetRecord reads.
            byte[] bytes = new byte[sizeof(AiActionConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(AiActionConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
