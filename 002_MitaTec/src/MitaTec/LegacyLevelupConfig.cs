/*
 * Holds one row of the legacy upgrade cost table: an id, a list of cost item ids and a cost count.
 * Rows load either from a text table row or from a fixed-size binary record. AddToBinary packs
 * each field through DBCUtil.SetValue into the nested struct and appends its raw bytes to
 * table.Records. CollectDataFromBinary casts those bytes back and resolves each int, with
 * ExtractIntList for the list. Both collect methods return true with no check of the values read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 神器升级消耗表。
    /// </summary>
    public sealed class LegacyLevelupConfig : IData2
    {
        public int Id = 0;
        public List<int> m_CostItemList;
        public int m_CostNum = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            // null is passed as the default, so m_CostItemList may be null after loading, and
            // readers must check it before iterating.
            m_CostItemList = DBCUtil.ExtractNumericList<int>(node, "CostItemList", null);
            m_CostNum = DBCUtil.ExtractNumeric<int>(node, "CostNum", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            LegacyLevelupConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_CostItemList = DBCUtil.ExtractIntList(table, record.CostItemListValue, null);
            m_CostNum = DBCUtil.ExtractInt(table, record.CostNumValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            LegacyLevelupConfigRecord record = new LegacyLevelupConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            // The cast gives the null default the int[] type that the list form of SetValue takes,
            // rather than an untyped null.
            record.CostItemListValue = DBCUtil.SetValue(table, m_CostItemList, (int[])null);
            record.CostNumValue = DBCUtil.SetValue(table, m_CostNum, 0);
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
        private struct LegacyLevelupConfigRecord
        {
            internal int IdValue;
            internal int CostItemListValue;
            internal int CostNumValue;
        }

        private static unsafe LegacyLevelupConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(LegacyLevelupConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(LegacyLevelupConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(LegacyLevelupConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(LegacyLevelupConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
