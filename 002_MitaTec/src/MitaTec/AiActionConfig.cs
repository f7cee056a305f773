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

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            AiActionType = DBCUtil.ExtractNumeric<int>(node, "AiActionType", 0);
            CanInterrupt = DBCUtil.ExtractBool(node, "CanInterrupt", false);
            ActionParam0 = DBCUtil.ExtractString(node, "ActionParam0", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            AiActionConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            AiActionType = DBCUtil.ExtractInt(table, record.AiActionTypeValue, 0);
            CanInterrupt = DBCUtil.ExtractBool(table, record.CanInterruptValue, false);
            ActionParam0 = DBCUtil.ExtractString(table, record.ActionParam0Value, "");
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            AiActionConfigRecord record = new AiActionConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.AiActionTypeValue = DBCUtil.SetValue(table, AiActionType, 0);
            record.CanInterruptValue = DBCUtil.SetValue(table, CanInterrupt, false);
            record.ActionParam0Value = DBCUtil.SetValue(table, ActionParam0, "");
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        private struct AiActionConfigRecord
        {
            internal int IdValue;
            internal int AiActionTypeValue;
            internal int CanInterruptValue;
            internal int ActionParam0Value;
        }

        private static unsafe AiActionConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(AiActionConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(AiActionConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(AiActionConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(AiActionConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
