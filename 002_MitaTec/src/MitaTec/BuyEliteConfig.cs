/*
 * Holds one row of the elite purchase table, of which only Id is read. The row is converted
 * between a text row and a fixed-size binary record.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 购买精英副本次数表。客户端只加载，不读其它列。
    /// </summary>
    public sealed class BuyEliteConfig : IData2
    {
        public int Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BuyEliteConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BuyEliteConfigRecord record = new BuyEliteConfigRecord();
            // SetValue with default 0 returns the handle stored in the record.
            // CollectDataFromBinary reads it back with the same default.
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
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
        private struct BuyEliteConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe BuyEliteConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Copies the record bytes straight into the struct, so bytes written under a
                // different struct layout would be read wrongly.
                return *(BuyEliteConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(BuyEliteConfigRecord record)
        {
            // The array is exactly the struct's size, four bytes for its single int field.
            byte[] bytes = new byte[sizeof(BuyEliteConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(BuyEliteConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
