/*
 * One row of the newbie-guide anchor table: an id and four integer anchors, left, bottom, right
 * and top. CollectDataFromDBC reads them from a text table row by column name,
 * CollectDataFromBinary from a binary record. AddToBinary writes them back as a record whose byte
 * layout is the private struct. The struct's field order is the order the five values sit in a
 * record's bytes, so reading and writing stay in step only while the struct and both methods list
 * the same fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 新手引导的界面锚点表。
    /// </summary>
    public sealed class NewbieGuideConfig : IData2
    {
        public int m_Id = 0;
        public int m_AnchorLeft = 0;
        public int m_AnchorBottom = 0;
        public int m_AnchorRight = 0;
        public int m_AnchorTop = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read by its name, with 0 passed as the default.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_AnchorLeft = DBCUtil.ExtractNumeric<int>(node, "AnchorLeft", 0);
            m_AnchorBottom = DBCUtil.ExtractNumeric<int>(node, "AnchorBottom", 0);
            m_AnchorRight = DBCUtil.ExtractNumeric<int>(node, "AnchorRight", 0);
            m_AnchorTop = DBCUtil.ExtractNumeric<int>(node, "AnchorTop", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            NewbieGuideConfigRecord record = GetRecord(table, index);
            // Each struct field holds what SetValue returned on writing, and ExtractInt resolves
            // it through the same table.
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_AnchorLeft = DBCUtil.ExtractInt(table, record.AnchorLeftValue, 0);
            m_AnchorBottom = DBCUtil.ExtractInt(table, record.AnchorBottomValue, 0);
            m_AnchorRight = DBCUtil.ExtractInt(table, record.AnchorRightValue, 0);
            m_AnchorTop = DBCUtil.ExtractInt(table, record.AnchorTopValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            NewbieGuideConfigRecord record = new NewbieGuideConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.AnchorLeftValue = DBCUtil.SetValue(table, m_AnchorLeft, 0);
            record.AnchorBottomValue = DBCUtil.SetValue(table, m_AnchorBottom, 0);
            record.AnchorRightValue = DBCUtil.SetValue(table, m_AnchorRight, 0);
            record.AnchorTopValue = DBCUtil.SetValue(table, m_AnchorTop, 0);
            // Records are appended, so a row's index in table.Records follows the order of the
            // AddToBinary calls.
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
        private struct NewbieGuideConfigRecord
        {
            internal int IdValue;
            internal int AnchorLeftValue;
            internal int AnchorBottomValue;
            internal int AnchorRightValue;
            internal int AnchorTopValue;
        }

        private static unsafe NewbieGuideConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the struct straight from the record's bytes, so the array must be at least
                // as long as the struct, as GetBytes makes it.
                return *(NewbieGuideConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(NewbieGuideConfigRecord record)
        {
            // Five ints, so each record is 20 bytes.
            byte[] bytes = new byte[sizeof(NewbieGuideConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(NewbieGuideConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
