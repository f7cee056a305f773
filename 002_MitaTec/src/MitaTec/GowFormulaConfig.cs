/*
 * Holds one row of the formula table, which has only an Id. A row is filled from a text table row
 * through CollectDataFromDBC, or from a binary table record through CollectDataFromBinary, and
 * AddToBinary writes it back. The record struct is copied to and from the record bytes as raw
 * memory, so its field order must match on both paths.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 战神赛积分公式参数表（服务器）。
    /// </summary>
    public sealed class GowFormulaConfig : IData2
    {
        public int m_Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // A missing or unreadable Id becomes 0.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            GowFormulaConfigRecord record = GetRecord(table, index);
            // The record stores what SetValue returned, and ExtractInt turns that back into the
            // value, with 0 as the default.
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            GowFormulaConfigRecord record = new GowFormulaConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            // Each call appends one record, so a row's position in Records is the index that
            // CollectDataFromBinary reads.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct GowFormulaConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe GowFormulaConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // The struct is read directly from the record bytes, which must be at least
                // sizeof(GowFormulaConfigRecord) long.
                return *(GowFormulaConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(GowFormulaConfigRecord record)
        {
            // With one int field the record is 4 bytes.
            byte[] bytes = new byte[sizeof(GowFormulaConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(GowFormulaConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
