/*
 * Carries one row of the first-pay reward table: an id, an item count, and four pairs of item id
 * and item number lists, one pair per hero. A row is filled either from a text row by column name
 * or from a binary table record. AddToBinary writes the row back as a record with the same field
 * order. ItemIdList and ItemNumList then pick the pair for one hero through Select.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 首充奖励表。每个英雄(1-4)一组物品与数量，ItemIdList(heroId)/ItemNumList(heroId) 取该英雄的一组。
    /// </summary>
    public sealed class FirstPayRewardConfig : IData2
    {
        public int Id = 0;
        public int ItemCount = 0;
        /// <summary>
        /// List n belongs to hero n, and a list read as null stays null here, which Select turns
        /// into an empty list for callers.
        /// </summary>
        public List<int> m_ItemIdList1;
        public List<int> m_ItemNumList1;
        public List<int> m_ItemIdList2;
        public List<int> m_ItemNumList2;
        public List<int> m_ItemIdList3;
        public List<int> m_ItemNumList3;
        public List<int> m_ItemIdList4;
        public List<int> m_ItemNumList4;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // These column names must match the headers of the text table, or the field is not
            // read from that column.
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            m_ItemIdList1 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList1", null);
            m_ItemNumList1 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList1", null);
            m_ItemIdList2 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList2", null);
            m_ItemNumList2 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList2", null);
            m_ItemIdList3 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList3", null);
            m_ItemNumList3 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList3", null);
            m_ItemIdList4 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList4", null);
            m_ItemNumList4 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList4", null);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record holds one int per field, and each is handed to DBCUtil to read the stored
            // value back from the table, in the same field order AddToBinary writes them.
            FirstPayRewardConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            ItemCount = DBCUtil.ExtractInt(table, record.ItemCountValue, 0);
            m_ItemIdList1 = DBCUtil.ExtractIntList(table, record.ItemIdList1Value, null);
            m_ItemNumList1 = DBCUtil.ExtractIntList(table, record.ItemNumList1Value, null);
            m_ItemIdList2 = DBCUtil.ExtractIntList(table, record.ItemIdList2Value, null);
            m_ItemNumList2 = DBCUtil.ExtractIntList(table, record.ItemNumList2Value, null);
            m_ItemIdList3 = DBCUtil.ExtractIntList(table, record.ItemIdList3Value, null);
            m_ItemNumList3 = DBCUtil.ExtractIntList(table, record.ItemNumList3Value, null);
            m_ItemIdList4 = DBCUtil.ExtractIntList(table, record.ItemIdList4Value, null);
            m_ItemNumList4 = DBCUtil.ExtractIntList(table, record.ItemNumList4Value, null);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            FirstPayRewardConfigRecord record = new FirstPayRewardConfigRecord();
            // Each SetValue result goes into the matching record field, and the finished record is
            // copied byte for byte into a new entry added to table.Records.
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.ItemCountValue = DBCUtil.SetValue(table, ItemCount, 0);
            record.ItemIdList1Value = DBCUtil.SetValue(table, m_ItemIdList1, (int[])null);
            record.ItemNumList1Value = DBCUtil.SetValue(table, m_ItemNumList1, (int[])null);
            record.ItemIdList2Value = DBCUtil.SetValue(table, m_ItemIdList2, (int[])null);
            record.ItemNumList2Value = DBCUtil.SetValue(table, m_ItemNumList2, (int[])null);
            record.ItemIdList3Value = DBCUtil.SetValue(table, m_ItemIdList3, (int[])null);
            record.ItemNumList3Value = DBCUtil.SetValue(table, m_ItemNumList3, (int[])null);
            record.ItemIdList4Value = DBCUtil.SetValue(table, m_ItemIdList4, (int[])null);
            record.ItemNumList4Value = DBCUtil.SetValue(table, m_ItemNumList4, (int[])null);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        public List<int> ItemIdList(int heroId)
        {
            // Returns the stored list itself, not a copy, so a caller that changes it changes this
            // row.
            return Select(heroId, m_ItemIdList1, m_ItemIdList2, m_ItemIdList3, m_ItemIdList4);
        }

        public List<int> ItemNumList(int heroId)
        {
            return Select(heroId, m_ItemNumList1, m_ItemNumList2, m_ItemNumList3, m_ItemNumList4);
        }

        /// <summary>
        /// 英雄 id 不在 1-4 或该列为空时返回空表
        /// </summary>
        private static List<int> Select(int heroId, params List<int>[] lists)
        {
            // For example, heroId 2 picks lists[1], the hero-2 list, while heroId 0, heroId 5 or a
            // null list gives a fresh empty list on each call.
            if (heroId >= 1 && heroId <= lists.Length && null != lists[heroId - 1])
            {
                return lists[heroId - 1];
            }
            return new List<int>();
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FirstPayRewardConfigRecord
        {
            /// <summary>
            /// Ten ints in sequential layout, 40 bytes; adding, removing or reordering a field
            /// changes the byte layout, and existing binary records then read into the wrong
            /// fields.
            /// </summary>
            internal int IdValue;
            internal int ItemCountValue;
            internal int ItemIdList1Value;
            internal int ItemNumList1Value;
            internal int ItemIdList2Value;
            internal int ItemNumList2Value;
            internal int ItemIdList3Value;
            internal int ItemNumList3Value;
            internal int ItemIdList4Value;
            internal int ItemNumList4Value;
        }

        private static unsafe FirstPayRewardConfigRecord GetRecord(BinaryTable table, int index)
        {
            // Reinterprets the record bytes as the struct by pointer cast, so the array must hold
            // at least sizeof(FirstPayRewardConfigRecord) bytes; it is pinned only while the
            // struct is copied out.
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(FirstPayRewardConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(FirstPayRewardConfigRecord record)
        {
            // Allocates exactly sizeof(FirstPayRewardConfigRecord) bytes and writes the struct
            // into them through a pinned pointer, the reverse of GetRecord.
            byte[] bytes = new byte[sizeof(FirstPayRewardConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(FirstPayRewardConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
