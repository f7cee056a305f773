/*
 * Holds one row of the rank table: a rank id and its name key. It is read from a text row or a
 * binary record and written back with AddToBinary. The two-field record is copied as raw memory,
 * so RankIdValue and RankNameValue must keep the same order in the struct, in
 * CollectDataFromBinary and in AddToBinary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 战神赛段位表。
    /// </summary>
    public sealed class GowRankConfig : IData2
    {
        public int m_RankId = 0;
        /// <summary>Dict 键</summary>
        public string m_RankName = "";

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_RankId = DBCUtil.ExtractNumeric<int>(node, "RankId", 0);
            // A missing name becomes the empty string.
            m_RankName = DBCUtil.ExtractString(node, "RankName", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            GowRankConfigRecord record = GetRecord(table, index);
            m_RankId = DBCUtil.ExtractInt(table, record.RankIdValue, 0);
            // The stored value for the name is turned back into the string through the table, with
            // "" as the default.
            m_RankName = DBCUtil.ExtractString(table, record.RankNameValue, "");
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            GowRankConfigRecord record = new GowRankConfigRecord();
            record.RankIdValue = DBCUtil.SetValue(table, m_RankId, 0);
            // The name goes through the table's SetValue, and only the returned int is kept in the
            // record.
            record.RankNameValue = DBCUtil.SetValue(table, m_RankName, "");
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            // The rank id serves as the row id.
            return m_RankId;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct GowRankConfigRecord
        {
            internal int RankIdValue;
            /// <summary>
            /// The order matters: the bytes hold RankIdValue first and then RankNameValue.
            /// </summary>
            internal int RankNameValue;
        }

        private static unsafe GowRankConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(GowRankConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(GowRankConfigRecord record)
        {
            // Two int fields make an 8-byte record.
            byte[] bytes = new byte[sizeof(GowRankConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(GowRankConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
