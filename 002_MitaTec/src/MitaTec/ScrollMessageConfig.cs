/*
 * Holds one row of the scrolling message table and moves it between two forms: a text table row,
 * read by column name in CollectDataFromDBC, and a binary table record, read by
 * CollectDataFromBinary and written by AddToBinary. On the binary path every field passes through
 * DBCUtil as an int. The nine ints are packed into ScrollMessageConfigRecord, which GetRecord and
 * GetBytes copy to and from the table's byte arrays. Each read path passes 0 or an empty string as
 * the fallback for every column.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 跑马灯公告表：在时间段内每隔 Interval 秒滚动 Message。
    /// </summary>
    public sealed class ScrollMessageConfig : IData2
    {
        /// <summary>
        /// Key the row is stored and looked up by; GetId returns it.
        /// </summary>
        public int m_Id = 0;
        /// <summary>0 为每天，1-7 为周一到周日</summary>
        public int m_Week = 0;
        public int m_StartHour = 0;
        public int m_StartMinute = 0;
        public int m_EndHour = 0;
        public int m_EndMinute = 0;
        /// <summary>秒</summary>
        public int m_Interval = 0;
        /// <summary>Dict 键</summary>
        public string m_Message = "";
        public int m_ScrollCount = 0;

        /// <summary>
        /// Reads the nine columns by name and always reports success.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Week = DBCUtil.ExtractNumeric<int>(node, "Week", 0);
            m_StartHour = DBCUtil.ExtractNumeric<int>(node, "StartHour", 0);
            m_StartMinute = DBCUtil.ExtractNumeric<int>(node, "StartMinute", 0);
            m_EndHour = DBCUtil.ExtractNumeric<int>(node, "EndHour", 0);
            m_EndMinute = DBCUtil.ExtractNumeric<int>(node, "EndMinute", 0);
            m_Interval = DBCUtil.ExtractNumeric<int>(node, "Interval", 0);
            m_Message = DBCUtil.ExtractString(node, "Message", "");
            m_ScrollCount = DBCUtil.ExtractNumeric<int>(node, "ScrollCount", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The int read from each record slot is handed to the extract call of the matching
            // type, so slot order here must agree with AddToBinary.
            ScrollMessageConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_Week = DBCUtil.ExtractInt(table, record.WeekValue, 0);
            m_StartHour = DBCUtil.ExtractInt(table, record.StartHourValue, 0);
            m_StartMinute = DBCUtil.ExtractInt(table, record.StartMinuteValue, 0);
            m_EndHour = DBCUtil.ExtractInt(table, record.EndHourValue, 0);
            m_EndMinute = DBCUtil.ExtractInt(table, record.EndMinuteValue, 0);
            m_Interval = DBCUtil.ExtractInt(table, record.IntervalValue, 0);
            m_Message = DBCUtil.ExtractString(table, record.MessageValue, "");
            m_ScrollCount = DBCUtil.ExtractInt(table, record.ScrollCountValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Fills the slots in the order CollectDataFromBinary reads them and appends the bytes
            // as the next record, so this row's index is the old Records count.
            ScrollMessageConfigRecord record = new ScrollMessageConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.WeekValue = DBCUtil.SetValue(table, m_Week, 0);
            record.StartHourValue = DBCUtil.SetValue(table, m_StartHour, 0);
            record.StartMinuteValue = DBCUtil.SetValue(table, m_StartMinute, 0);
            record.EndHourValue = DBCUtil.SetValue(table, m_EndHour, 0);
            record.EndMinuteValue = DBCUtil.SetValue(table, m_EndMinute, 0);
            record.IntervalValue = DBCUtil.SetValue(table, m_Interval, 0);
            record.MessageValue = DBCUtil.SetValue(table, m_Message, "");
            record.ScrollCountValue = DBCUtil.SetValue(table, m_ScrollCount, 0);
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
        private struct ScrollMessageConfigRecord
        {
            /// <summary>
            /// Nine 4-byte ints in declaration order make a 36-byte record. Reordering or inserting
            /// fields shifts every later offset in existing binary tables.
            /// </summary>
            internal int IdValue;
            internal int WeekValue;
            internal int StartHourValue;
            internal int StartMinuteValue;
            internal int EndHourValue;
            internal int EndMinuteValue;
            internal int IntervalValue;
            internal int MessageValue;
            internal int ScrollCountValue;
        }

        /// <summary>
        /// Reads 36 bytes from the start of the index-th entry through a pinned pointer; the entry
        /// must hold at least that many, because the cast reads without a length check.
        /// </summary>
        private static unsafe ScrollMessageConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ScrollMessageConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ScrollMessageConfigRecord record)
        {
            // Allocates exactly one record's size, 36 bytes, and writes the struct into it through
            // a pinned pointer.
            byte[] bytes = new byte[sizeof(ScrollMessageConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ScrollMessageConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
