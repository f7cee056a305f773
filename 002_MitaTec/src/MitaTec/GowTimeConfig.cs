/*
 * Holds one row of a table whose only column is Id. The row can be read from a text table row or
 * from a binary record, and can write itself back as a binary record. AddToBinary turns the Id
 * into the int that SetValue returns, packs it into a private sequential struct, copies the struct
 * into a byte array and appends that array to table.Records. CollectDataFromBinary reads the array
 * at the given index back as the same struct and passes the int to ExtractInt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 战神赛开放时间表（只有客户端不用的 Id 列）。
    /// </summary>
    public sealed class GowTimeConfig : IData2
    {
        public int m_Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            GowTimeConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            GowTimeConfigRecord record = new GowTimeConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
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
        private struct GowTimeConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe GowTimeConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Copies sizeof(GowTimeConfigRecord) bytes, which is 4 here, out of the pinned
                // array, so the stored array must be at least that long.
                return *(GowTimeConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(GowTimeConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(GowTimeConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(GowTimeConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
