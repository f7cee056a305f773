/*
 * Holds one row of the local notification table, whose only column is Id, and moves that value
 * between a text table row, a binary table and this object. In the binary form each row is one
 * fixed-size struct, copied byte for byte to and from table.Records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 本地推送表。客户端只加载，不读其它列。
    /// </summary>
    public sealed class NotificationConfig : IData2
    {
        public int Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            NotificationConfigRecord record = GetRecord(table, index);
            // The record holds the int that SetValue returned, not the Id itself; ExtractInt
            // resolves it through the same table, with 0 as the default.
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            NotificationConfigRecord record = new NotificationConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            // Appends one 4-byte array, so a row's index in Records is the order in which rows
            // were added.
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
        private struct NotificationConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe NotificationConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(NotificationConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(NotificationConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(NotificationConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(NotificationConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
