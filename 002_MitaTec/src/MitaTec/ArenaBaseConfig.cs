/*
 * Holds one row of the arena base table. A row is read from a text row or from a binary record,
 * and can be written back as a binary record. Both read paths store the raw StartTime and EndTime
 * strings and then call ParseTime, so the SimpleTime fields follow the strings. The binary form
 * keeps only the ints and strings, so the SimpleTime values are rebuilt on every read. The private
 * record struct and its two pointer helpers set the byte layout that AddToBinary and
 * CollectDataFromBinary must share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 竞技场基础配置表。StartTime/EndTime 为 "时:分" 形式，读入后换成 SimpleTime。
    /// </summary>
    public sealed class ArenaBaseConfig : IData2
    {
        public int Id = 0;
        public int MaxRank = 0;
        public int MaxHistoryCount = 0;
        /// <summary>
        /// Raw text is kept so AddToBinary can write it back. The default "24:00" parses to Hour
        /// 24, Minutes 0.
        /// </summary>
        public string m_StartTime = "0:00";
        public string m_EndTime = "24:00";
        public SimpleTime StartTime;
        public SimpleTime EndTime;
        /// <summary>两次挑战之间的冷却（毫秒）</summary>
        public int BattleCd = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            MaxRank = DBCUtil.ExtractNumeric<int>(node, "MaxRank", 0);
            MaxHistoryCount = DBCUtil.ExtractNumeric<int>(node, "MaxHistoryCount", 0);
            m_StartTime = DBCUtil.ExtractString(node, "StartTime", "0:00");
            m_EndTime = DBCUtil.ExtractString(node, "EndTime", "24:00");
            BattleCd = DBCUtil.ExtractNumeric<int>(node, "BattleCd", 0);
            // Must run after m_StartTime and m_EndTime are set; otherwise the SimpleTime fields
            // would show the previous strings.
            ParseTime();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Each record field holds what DBCUtil.SetValue returned for this table. ExtractInt
            // and ExtractString turn it back into the value, or give the stated default.
            ArenaBaseConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            MaxRank = DBCUtil.ExtractInt(table, record.MaxRankValue, 0);
            MaxHistoryCount = DBCUtil.ExtractInt(table, record.MaxHistoryCountValue, 0);
            m_StartTime = DBCUtil.ExtractString(table, record.StartTimeValue, "0:00");
            m_EndTime = DBCUtil.ExtractString(table, record.EndTimeValue, "24:00");
            BattleCd = DBCUtil.ExtractInt(table, record.BattleCdValue, 0);
            ParseTime();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ArenaBaseConfigRecord record = new ArenaBaseConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.MaxRankValue = DBCUtil.SetValue(table, MaxRank, 0);
            record.MaxHistoryCountValue = DBCUtil.SetValue(table, MaxHistoryCount, 0);
            record.StartTimeValue = DBCUtil.SetValue(table, m_StartTime, "0:00");
            record.EndTimeValue = DBCUtil.SetValue(table, m_EndTime, "24:00");
            record.BattleCdValue = DBCUtil.SetValue(table, BattleCd, 0);
            // Appends one fixed-size byte block per row, so a row's position in Records is the
            // index later passed to CollectDataFromBinary.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        private void ParseTime()
        {
            StartTime = ConvertToSimpleTime(m_StartTime);
            EndTime = ConvertToSimpleTime(m_EndTime);
        }

        /// <summary>
        /// "时:分"（如 "2:00"、"21:30"）转成 SimpleTime。空串或格式不对时记错误并返回 0:00。
        /// </summary>
        public static SimpleTime ConvertToSimpleTime(string time)
        {
            SimpleTime ret = new SimpleTime();
            if (string.IsNullOrEmpty(time))
            {
                // Null or empty input returns the newly constructed SimpleTime as it is, and
                // nothing is logged.
                return ret;
            }
            // For " 21:30 ", Trim gives "21:30" and Split gives ["21","30"], so Hour is 21 and
            // Minutes is 30. "9:00:00" has three parts, so it is logged. No range check is
            // applied, so "25:99" is stored as given.
            string[] parts = time.Trim().Split(':');
            int hour, minutes;
            if (parts.Length == 2 && int.TryParse(parts[0], out hour) && int.TryParse(parts[1], out minutes))
            {
                ret.Hour = hour;
                ret.Minutes = minutes;
            }
            else
            {
                LogSystem.Error("ArenaBaseConfig.ConvertToSimpleTime: '{0}' is not h:mm", time);
            }
            return ret;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ArenaBaseConfigRecord
        {
            internal int IdValue;
            internal int MaxRankValue;
            internal int MaxHistoryCountValue;
            internal int StartTimeValue;
            internal int EndTimeValue;
            internal int BattleCdValue;
        }

        private static unsafe ArenaBaseConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reinterprets the leading bytes of the stored block as the struct, so the block
                // must be at least sizeof(ArenaBaseConfigRecord) long: 24 bytes for six ints.
                return *(ArenaBaseConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ArenaBaseConfigRecord record)
        {
            // Sized to the struct, so GetRecord reads back exactly these bytes. Adding or
            // reordering struct fields changes the layout of stored tables.
            byte[] bytes = new byte[sizeof(ArenaBaseConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ArenaBaseConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
