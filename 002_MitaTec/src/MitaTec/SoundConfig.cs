/*
 * Reads one sound table row, of which only Id is taken, from either a text table row or a
 * fixed-size binary record, and writes it back as such a record. The record keeps the int that
 * DBCUtil.SetValue returns for Id, and reading hands that int to DBCUtil.ExtractInt to get the Id
 * back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 声音表。客户端只加载，不读其它列。
    /// </summary>
    public sealed class SoundConfig : IData2
    {
        public int Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            SoundConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            SoundConfigRecord record = new SoundConfigRecord();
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
        private struct SoundConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe SoundConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the first sizeof(SoundConfigRecord) bytes, a single int or 4 bytes, as the
                // record.
                return *(SoundConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(SoundConfigRecord record)
        {
            // The array is exactly the struct size, so each record AddToBinary adds is 4 bytes
            // long.
            byte[] bytes = new byte[sizeof(SoundConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(SoundConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
