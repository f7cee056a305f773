/*
 * Holds one row of the AI config table: lists of action ids for each event plus a few numbers,
 * moved between a text row and a binary table. CollectDataFromDBC reads named columns. AddToBinary
 * turns each field into an int with DBCUtil.SetValue and appends them as one fixed-layout record.
 * CollectDataFromBinary reads that record back by its index. The three methods and the record
 * struct must list the fields in matching slots.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// AI 配置表的一行（Config/AiConfig.txt）：各事件的行为 id 列表，行为见 AiActionConfig。
    /// </summary>
    public sealed class AiConfig : IData2
    {
        public int Id = 0;
        /// <summary>
        /// Each list gets null as its default in both loaders, so code reading it must allow for
        /// null.
        /// </summary>
        public List<int> ActionList;
        public List<int> MaxControlEvent;
        public List<int> MaxControlEventPlus;
        public List<int> GetUpEvent;
        public List<int> TargetPriorityQueue;
        /// <summary>
        /// The field is a long, yet its record slot is an int like every other, because the slot
        /// holds SetValue's return and not the value itself.
        /// </summary>
        public long MaxControlTime = 0L;
        public int TargetSelectType = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            ActionList = DBCUtil.ExtractNumericList<int>(node, "ActionList", null);
            MaxControlEvent = DBCUtil.ExtractNumericList<int>(node, "MaxControlEvent", null);
            MaxControlEventPlus = DBCUtil.ExtractNumericList<int>(node, "MaxControlEventPlus", null);
            GetUpEvent = DBCUtil.ExtractNumericList<int>(node, "GetUpEvent", null);
            TargetPriorityQueue = DBCUtil.ExtractNumericList<int>(node, "TargetPriorityQueue", null);
            MaxControlTime = DBCUtil.ExtractNumeric<long>(node, "MaxControlTime", 0L);
            TargetSelectType = DBCUtil.ExtractNumeric<int>(node, "TargetSelectType", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            AiConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            ActionList = DBCUtil.ExtractIntList(table, record.ActionListValue, null);
            MaxControlEvent = DBCUtil.ExtractIntList(table, record.MaxControlEventValue, null);
            MaxControlEventPlus = DBCUtil.ExtractIntList(table, record.MaxControlEventPlusValue, null);
            GetUpEvent = DBCUtil.ExtractIntList(table, record.GetUpEventValue, null);
            TargetPriorityQueue = DBCUtil.ExtractIntList(table, record.TargetPriorityQueueValue, null);
            MaxControlTime = DBCUtil.ExtractLong(table, record.MaxControlTimeValue, 0L);
            TargetSelectType = DBCUtil.ExtractInt(table, record.TargetSelectTypeValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            AiConfigRecord record = new AiConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            // (int[])null gives the default a type, so the list overload of SetValue is picked.
            record.ActionListValue = DBCUtil.SetValue(table, ActionList, (int[])null);
            record.MaxControlEventValue = DBCUtil.SetValue(table, MaxControlEvent, (int[])null);
            record.MaxControlEventPlusValue = DBCUtil.SetValue(table, MaxControlEventPlus, (int[])null);
            record.GetUpEventValue = DBCUtil.SetValue(table, GetUpEvent, (int[])null);
            record.TargetPriorityQueueValue = DBCUtil.SetValue(table, TargetPriorityQueue, (int[])null);
            // MaxControlTime is a long, so it goes through the long form of SetValue, and
            // ExtractLong reads it back.
            record.MaxControlTimeValue = DBCUtil.SetValue(table, MaxControlTime, 0L);
            record.TargetSelectTypeValue = DBCUtil.SetValue(table, TargetSelectType, 0);
            // Appends one record; the order of appends gives the index that CollectDataFromBinary
            // later takes.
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
        private struct AiConfigRecord
        {
            /// <summary>
            /// Eight int slots in the order AddToBinary fills them. Changing their order or count
            /// changes the record size and how stored tables are read.
            /// </summary>
            internal int IdValue;
            internal int ActionListValue;
            internal int MaxControlEventValue;
            internal int MaxControlEventPlusValue;
            internal int GetUpEventValue;
            internal int TargetPriorityQueueValue;
            internal int MaxControlTimeValue;
            internal int TargetSelectTypeValue;
        }

        private static unsafe AiConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the first sizeof(AiConfigRecord) bytes of the stored row, which is eight
                // ints, into the struct.
                return *(AiConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(AiConfigRecord record)
        {
            // The array is sized by the struct, so each written record is exactly the length
            // GetRecord reads.
            byte[] bytes = new byte[sizeof(AiConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(AiConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
