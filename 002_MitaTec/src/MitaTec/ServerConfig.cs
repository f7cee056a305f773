/*
 * Holds one row of the server network table and converts it between a text-table row and a binary
 * record. Only the Id column is read. The binary form is a private one-int struct copied to and
 * from each record's bytes by pointer, so reading and writing must agree on its layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 服务器网络配置表。客户端只加载，不读其它列。
    /// </summary>
    public sealed class ServerConfig : IData2
    {
        public int Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ServerConfigRecord record = GetRecord(table, index);
            // IdValue holds the int that SetValue returned when the record was written. ExtractInt
            // turns it back into Id, with 0 as the default.
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ServerConfigRecord record = new ServerConfigRecord();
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
        private struct ServerConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe ServerConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the record's first sizeof(ServerConfigRecord) bytes, 4 here, as the
                // struct, so the record must be one that GetBytes produced.
                return *(ServerConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ServerConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(ServerConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ServerConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
