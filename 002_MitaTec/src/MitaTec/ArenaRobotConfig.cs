/*
 * Holds one arena robot row that carries only its Id, the key returned by GetId. It is read from a
 * text row or a binary record and written back as a one-int record.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 竞技场机器人表（服务器）。
    /// </summary>
    public sealed class ArenaRobotConfig : IData2
    {
        public int m_Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // A missing Id column gives 0, so several such rows would share key 0.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ArenaRobotConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ArenaRobotConfigRecord record = new ArenaRobotConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            // Appends the record bytes; the index of this block in Records is what
            // CollectDataFromBinary receives to read the row back.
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
        private struct ArenaRobotConfigRecord
        {
            internal int IdValue;
        }

        private static unsafe ArenaRobotConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the struct straight from the pinned array, so the block at index must be
                // at least 4 bytes long.
                return *(ArenaRobotConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ArenaRobotConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(ArenaRobotConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ArenaRobotConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
