/*
 * Holds one price row, keyed by m_Id, loaded from a text row or a binary record and appendable to
 * a binary table. The two int fields travel through a two-int record struct whose layout both
 * binary paths share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 竞技场购买挑战次数的价格表，按购买次数取。
    /// </summary>
    public sealed class ArenaBuyFightCountConfig : IData2
    {
        /// <summary>第几次购买</summary>
        public int m_Id = 0;
        /// <summary>
        /// Read as 0 when the column or value is missing, through the default passed to the extract
        /// calls.
        /// </summary>
        public int Cost = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            Cost = DBCUtil.ExtractNumeric<int>(node, "Cost", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Field order in the record matches AddToBinary, IdValue then CostValue. The stored
            // ints are what SetValue returned, and ExtractInt resolves them back.
            ArenaBuyFightCountConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            Cost = DBCUtil.ExtractInt(table, record.CostValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ArenaBuyFightCountConfigRecord record = new ArenaBuyFightCountConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.CostValue = DBCUtil.SetValue(table, Cost, 0);
            // One 8-byte block is appended per row; its position in Records is the index that
            // CollectDataFromBinary later reads.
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
        private struct ArenaBuyFightCountConfigRecord
        {
            internal int IdValue;
            internal int CostValue;
        }

        private static unsafe ArenaBuyFightCountConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ArenaBuyFightCountConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ArenaBuyFightCountConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(ArenaBuyFightCountConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ArenaBuyFightCountConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
