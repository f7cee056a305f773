/*
 * Holds one recharge rebate row: an id and a group, a text, three time strings, reward amounts and
 * two parallel item lists. A row is filled either from a text-table row by CollectDataFromDBC or
 * from a packed binary table by CollectDataFromBinary, and AddToBinary writes the same fields back
 * in the same order. Both load paths end in ParseTime, so the three DateTime fields are derived
 * after loading and are never stored. Any missing or malformed time string leaves its DateTime at
 * DateTime.MinValue. The nested record struct is the fixed binary form of a row and is copied to
 * and from raw bytes through a pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 充值返利活动。服务器在进入游戏时下发（见 PaymentRebateInfo），也可从表读：时间列为 "yyyy-MM-dd HH:mm:ss"。
    /// </summary>
    public sealed class PaymentRebateConfig : IData2
    {
        public int Id = 0;
        public int Group = 0;
        public string Describe = "";
        /// <summary>
        /// The raw time text is kept beside the parsed DateTime so that AddToBinary can write the
        /// string back unchanged.
        /// </summary>
        public string m_AnnounceTime = "";
        public string m_StartTime = "";
        public string m_EndTime = "";
        public int TotalDiamond = 0;
        public int Diamond = 0;
        public int Exp = 0;
        public int Gold = 0;
        public int ItemCount = 0;
        /// <summary>
        /// Both item lists are read with a null default, and Dump checks each one for null before
        /// joining it, so code reading them should allow for null.
        /// </summary>
        public List<int> ItemIdList;
        public List<int> ItemNumList;
        /// <summary>
        /// Set only by ParseTime, from the matching string field; the binary record has no slot for
        /// these three values.
        /// </summary>
        public DateTime AnnounceTime;
        public DateTime StartTime;
        public DateTime EndTime;

        /// <summary>
        /// Reads each column by its name from the text row, then derives the three DateTime fields;
        /// it returns true whatever the column contents are.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            Group = DBCUtil.ExtractNumeric<int>(node, "Group", 0);
            Describe = DBCUtil.ExtractString(node, "Describe", "");
            m_AnnounceTime = DBCUtil.ExtractString(node, "AnnounceTime", "");
            m_StartTime = DBCUtil.ExtractString(node, "StartTime", "");
            m_EndTime = DBCUtil.ExtractString(node, "EndTime", "");
            TotalDiamond = DBCUtil.ExtractNumeric<int>(node, "TotalDiamond", 0);
            Diamond = DBCUtil.ExtractNumeric<int>(node, "Diamond", 0);
            Exp = DBCUtil.ExtractNumeric<int>(node, "Exp", 0);
            Gold = DBCUtil.ExtractNumeric<int>(node, "Gold", 0);
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            ItemIdList = DBCUtil.ExtractNumericList<int>(node, "ItemIdList", null);
            ItemNumList = DBCUtil.ExtractNumericList<int>(node, "ItemNumList", null);
            // Has to come after the three time strings are assigned, because ParseTime reads those
            // fields.
            ParseTime();
            return true;
        }

        /// <summary>
        /// Takes the record stored at index and turns each of its ints back into a value through
        /// the table, one field per column, matching the fields AddToBinary fills.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PaymentRebateConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            Group = DBCUtil.ExtractInt(table, record.GroupValue, 0);
            Describe = DBCUtil.ExtractString(table, record.DescribeValue, "");
            m_AnnounceTime = DBCUtil.ExtractString(table, record.AnnounceTimeValue, "");
            m_StartTime = DBCUtil.ExtractString(table, record.StartTimeValue, "");
            m_EndTime = DBCUtil.ExtractString(table, record.EndTimeValue, "");
            TotalDiamond = DBCUtil.ExtractInt(table, record.TotalDiamondValue, 0);
            Diamond = DBCUtil.ExtractInt(table, record.DiamondValue, 0);
            Exp = DBCUtil.ExtractInt(table, record.ExpValue, 0);
            Gold = DBCUtil.ExtractInt(table, record.GoldValue, 0);
            ItemCount = DBCUtil.ExtractInt(table, record.ItemCountValue, 0);
            ItemIdList = DBCUtil.ExtractIntList(table, record.ItemIdListValue, null);
            ItemNumList = DBCUtil.ExtractIntList(table, record.ItemNumListValue, null);
            ParseTime();
            return true;
        }

        /// <summary>
        /// Passes each field and its default to DBCUtil.SetValue, keeps the returned int in the
        /// record, and appends the record's bytes to table.Records, so one call adds exactly one
        /// record.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            PaymentRebateConfigRecord record = new PaymentRebateConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.GroupValue = DBCUtil.SetValue(table, Group, 0);
            record.DescribeValue = DBCUtil.SetValue(table, Describe, "");
            record.AnnounceTimeValue = DBCUtil.SetValue(table, m_AnnounceTime, "");
            record.StartTimeValue = DBCUtil.SetValue(table, m_StartTime, "");
            record.EndTimeValue = DBCUtil.SetValue(table, m_EndTime, "");
            record.TotalDiamondValue = DBCUtil.SetValue(table, TotalDiamond, 0);
            record.DiamondValue = DBCUtil.SetValue(table, Diamond, 0);
            record.ExpValue = DBCUtil.SetValue(table, Exp, 0);
            record.GoldValue = DBCUtil.SetValue(table, Gold, 0);
            record.ItemCountValue = DBCUtil.SetValue(table, ItemCount, 0);
            // The (int[])null cast selects the array-typed default for the two list columns,
            // mirroring the null default used when they are read.
            record.ItemIdListValue = DBCUtil.SetValue(table, ItemIdList, (int[])null);
            record.ItemNumListValue = DBCUtil.SetValue(table, ItemNumList, (int[])null);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Each string is parsed on its own, so one bad time string leaves the other two parsed
        /// values intact.
        /// </summary>
        private void ParseTime()
        {
            AnnounceTime = ParseDateTime(m_AnnounceTime);
            StartTime = ParseDateTime(m_StartTime);
            EndTime = ParseDateTime(m_EndTime);
        }

        private static DateTime ParseDateTime(string time)
        {
            DateTime ret;
            // Exact parsing with the invariant culture accepts only the c_TimeFormat shape; a
            // value that stops at the minutes and leaves out the seconds fails and yields
            // DateTime.MinValue, as does a null or empty string.
            if (!string.IsNullOrEmpty(time) && DateTime.TryParseExact(time, c_TimeFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out ret))
            {
                return ret;
            }
            return DateTime.MinValue;
        }

        public const string c_TimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 把活动内容写进日志
        /// </summary>
        public void Dump()
        {
            // The item lists are joined with commas, so item ids 3 and 5 print as "3,5"; a null
            // list prints as empty text.
            LogSystem.Info("PaymentRebateConfig Id:{0} Group:{1} Announce:{2} Start:{3} End:{4} TotalDiamond:{5} Diamond:{6} Exp:{7} Gold:{8} Items:{9}/{10}",
                Id, Group, AnnounceTime, StartTime, EndTime, TotalDiamond, Diamond, Exp, Gold,
                null == ItemIdList ? "" : string.Join(",", ItemIdList), null == ItemNumList ? "" : string.Join(",", ItemNumList));
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PaymentRebateConfigRecord
        {
            /// <summary>
            /// Thirteen ints in declaration order under sequential layout, so each record is 13 × 4
            /// = 52 bytes; adding, removing or moving a field changes the byte form of every stored
            /// record.
            /// </summary>
            internal int IdValue;
            internal int GroupValue;
            internal int DescribeValue;
            internal int AnnounceTimeValue;
            internal int StartTimeValue;
            internal int EndTimeValue;
            internal int TotalDiamondValue;
            internal int DiamondValue;
            internal int ExpValue;
            internal int GoldValue;
            internal int ItemCountValue;
            internal int ItemIdListValue;
            internal int ItemNumListValue;
        }

        /// <summary>
        /// Pins the stored byte array with fixed so it can't move during the copy, then reads
        /// sizeof(PaymentRebateConfigRecord) bytes from its start as one struct.
        /// </summary>
        private static unsafe PaymentRebateConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(PaymentRebateConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(PaymentRebateConfigRecord record)
        {
            // The array is sized to exactly one record, 52 bytes, and the struct is written into
            // it while it is pinned.
            byte[] bytes = new byte[sizeof(PaymentRebateConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(PaymentRebateConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
