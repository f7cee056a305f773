/*
 * Holds one weekly login activity row: an id, a version, an activity type, start and end dates as
 * text, a day count and ten reward item id/count pairs. A row comes either from a DBC text row,
 * read by column name, or from a BinaryTable record, which is a fixed 104-byte block of ints that
 * DBCUtil turns back into values. AddToBinary writes the same fields in the other direction. Each
 * read path assigns every raw field first and then calls OnLoad, which parses the two dates and
 * builds the reward lists from SumDay and the ten pairs. The parsed dates and lists are not
 * written by AddToBinary and exist only after OnLoad has run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class WeeklyLoginConfig : IData2
    {
        /// <summary>
        /// Sequential layout keeps the 26 ints in declaration order, so sizeof gives 104 bytes (26
        /// × 4). Every record in a table must have been packed from this same field order.
        /// Inserting or moving a field shifts all later fields for records that already exist.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct WeeklyLoginRecord
        {
            internal int Id14;
            internal int Version2;
            internal int ActivityType2;
            /// <summary>
            /// StartTimeKey and EndTimeKey hold the int that DBCUtil.SetValue returned for the date
            /// string, not the date itself. Only ExtractString with the same table gives the text
            /// back.
            /// </summary>
            internal int StartTimeKey;
            internal int EndTimeKey;
            internal int SumDay2;
            /// <summary>
            /// The ten item/count pairs alternate in the record, item first, matching the order in
            /// which AddToBinary fills them.
            /// </summary>
            internal int DayRewardItemId0;
            internal int DayRewardItemCount0;
            internal int DayRewardItemId1;
            internal int DayRewardItemCount1;
            internal int DayRewardItemId2;
            internal int DayRewardItemCount2;
            internal int DayRewardItemId3;
            internal int DayRewardItemCount3;
            internal int DayRewardItemId4;
            internal int DayRewardItemCount4;
            internal int DayRewardItemId5;
            internal int DayRewardItemCount5;
            internal int DayRewardItemId6;
            internal int DayRewardItemCount6;
            internal int DayRewardItemId7;
            internal int DayRewardItemCount7;
            internal int DayRewardItemId8;
            internal int DayRewardItemCount8;
            internal int DayRewardItemId9;
            internal int DayRewardItemCount9;
        }
        
        #region 属性定义
        public int Id;
        public int Version;
        public int ActivityType;
        /// <summary>
        /// Raw date text as read. AddToBinary stores this text, and OnLoad parses it into StartTime
        /// and EndTime.
        /// </summary>
        public string m_StartTime;
        public string m_EndTime;
        /// <summary>
        /// SumDay is passed to both ExtractValues calls in OnLoad, together with the ten slots
        /// below.
        /// </summary>
        public int SumDay;
        /// <summary>
        /// There are ten fixed slots, numbered 0 to 9. Both read paths pass 0 as the default for
        /// each slot.
        /// </summary>
        public int m_DayRewardItemId0;
        public int m_DayRewardItemCount0;
        public int m_DayRewardItemId1;
        public int m_DayRewardItemCount1;
        public int m_DayRewardItemId2;
        public int m_DayRewardItemCount2;
        public int m_DayRewardItemId3;
        public int m_DayRewardItemCount3;
        public int m_DayRewardItemId4;
        public int m_DayRewardItemCount4;
        public int m_DayRewardItemId5;
        public int m_DayRewardItemCount5;
        public int m_DayRewardItemId6;
        public int m_DayRewardItemCount6;
        public int m_DayRewardItemId7;
        public int m_DayRewardItemCount7;
        public int m_DayRewardItemId8;
        public int m_DayRewardItemCount8;
        public int m_DayRewardItemId9;
        public int m_DayRewardItemCount9;
        #endregion
        #region 从DBC中读取数据
        /// <summary>
        /// Reads each column by its header text, passing 0 or an empty string as that column's
        /// default. It always returns true, so a failure shows only as an exception, such as a date
        /// that OnLoad cannot parse.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id =  DBCUtil.ExtractNumeric<int>(node, "LoginID", 0);
            this.Version =  DBCUtil.ExtractNumeric<int>(node, "活动版本", 0);
            this.ActivityType =  DBCUtil.ExtractNumeric<int>(node, "ActivityType", 0);
            this.m_StartTime =  DBCUtil.ExtractString(node, "开始时间", "");
            this.m_EndTime =  DBCUtil.ExtractString(node, "结束时间", "");
            this.SumDay =  DBCUtil.ExtractNumeric<int>(node, "累计天数", 0);
            this.m_DayRewardItemId0 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID0", 0);
            this.m_DayRewardItemCount0 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量0", 0);
            this.m_DayRewardItemId1 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID1", 0);
            this.m_DayRewardItemCount1 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量1", 0);
            this.m_DayRewardItemId2 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID2", 0);
            this.m_DayRewardItemCount2 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量2", 0);
            this.m_DayRewardItemId3 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID3", 0);
            this.m_DayRewardItemCount3 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量3", 0);
            this.m_DayRewardItemId4 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID4", 0);
            this.m_DayRewardItemCount4 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量4", 0);
            this.m_DayRewardItemId5 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID5", 0);
            this.m_DayRewardItemCount5 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量5", 0);
            this.m_DayRewardItemId6 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID6", 0);
            this.m_DayRewardItemCount6 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量6", 0);
            this.m_DayRewardItemId7 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID7", 0);
            this.m_DayRewardItemCount7 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量7", 0);
            this.m_DayRewardItemId8 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID8", 0);
            this.m_DayRewardItemCount8 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量8", 0);
            this.m_DayRewardItemId9 =  DBCUtil.ExtractNumeric<int>(node, "奖励道具ID9", 0);
            this.m_DayRewardItemCount9 =  DBCUtil.ExtractNumeric<int>(node, "奖励数量9", 0);

            // OnLoad must stay after all the assignments above, because it reads m_StartTime,
            // m_EndTime, SumDay and all twenty reward fields.
            this.OnLoad();
            return true;
        }
        #endregion
        #region 从Binary中读取数据
        /// <summary>
        /// index selects one byte record from table.Records. The same table must also be passed to
        /// each ExtractInt and ExtractString call, because the record holds only the ints that
        /// SetValue returned for that table.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            WeeklyLoginRecord def = GetData(table, index);

            this.Id =  DBCUtil.ExtractInt(table, def.Id14, 0);
            this.Version =  DBCUtil.ExtractInt(table, def.Version2, 0);
            this.ActivityType =  DBCUtil.ExtractInt(table, def.ActivityType2, 0);
            this.m_StartTime =  DBCUtil.ExtractString(table, def.StartTimeKey, "");
            this.m_EndTime =  DBCUtil.ExtractString(table, def.EndTimeKey, "");
            this.SumDay =  DBCUtil.ExtractInt(table, def.SumDay2, 0);
            this.m_DayRewardItemId0 =  DBCUtil.ExtractInt(table, def.DayRewardItemId0, 0);
            this.m_DayRewardItemCount0 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount0, 0);
            this.m_DayRewardItemId1 =  DBCUtil.ExtractInt(table, def.DayRewardItemId1, 0);
            this.m_DayRewardItemCount1 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount1, 0);
            this.m_DayRewardItemId2 =  DBCUtil.ExtractInt(table, def.DayRewardItemId2, 0);
            this.m_DayRewardItemCount2 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount2, 0);
            this.m_DayRewardItemId3 =  DBCUtil.ExtractInt(table, def.DayRewardItemId3, 0);
            this.m_DayRewardItemCount3 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount3, 0);
            this.m_DayRewardItemId4 =  DBCUtil.ExtractInt(table, def.DayRewardItemId4, 0);
            this.m_DayRewardItemCount4 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount4, 0);
            this.m_DayRewardItemId5 =  DBCUtil.ExtractInt(table, def.DayRewardItemId5, 0);
            this.m_DayRewardItemCount5 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount5, 0);
            this.m_DayRewardItemId6 =  DBCUtil.ExtractInt(table, def.DayRewardItemId6, 0);
            this.m_DayRewardItemCount6 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount6, 0);
            this.m_DayRewardItemId7 =  DBCUtil.ExtractInt(table, def.DayRewardItemId7, 0);
            this.m_DayRewardItemCount7 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount7, 0);
            this.m_DayRewardItemId8 =  DBCUtil.ExtractInt(table, def.DayRewardItemId8, 0);
            this.m_DayRewardItemCount8 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount8, 0);
            this.m_DayRewardItemId9 =  DBCUtil.ExtractInt(table, def.DayRewardItemId9, 0);
            this.m_DayRewardItemCount9 =  DBCUtil.ExtractInt(table, def.DayRewardItemCount9, 0);

            // As in the DBC path, OnLoad rebuilds StartTime, EndTime and both lists, since none of
            // them is stored in the record.
            this.OnLoad();
            return true;
        }
        #endregion
        #region 添加数据到Binary中
        /// <summary>
        /// Appends one new record at the end of table.Records, so calling it twice for the same row
        /// adds two records. Only the raw fields are stored, and a row read back from this table is
        /// rebuilt through OnLoad.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            WeeklyLoginRecord def = new WeeklyLoginRecord();
            
            def.Id14 = DBCUtil.SetValue(table, this.Id, 0);
            def.Version2 = DBCUtil.SetValue(table, this.Version, 0);
            def.ActivityType2 = DBCUtil.SetValue(table, this.ActivityType, 0);
            def.StartTimeKey = DBCUtil.SetValue(table, this.m_StartTime, "");
            def.EndTimeKey = DBCUtil.SetValue(table, this.m_EndTime, "");
            def.SumDay2 = DBCUtil.SetValue(table, this.SumDay, 0);
            def.DayRewardItemId0 = DBCUtil.SetValue(table, this.m_DayRewardItemId0, 0);
            def.DayRewardItemCount0 = DBCUtil.SetValue(table, this.m_DayRewardItemCount0, 0);
            def.DayRewardItemId1 = DBCUtil.SetValue(table, this.m_DayRewardItemId1, 0);
            def.DayRewardItemCount1 = DBCUtil.SetValue(table, this.m_DayRewardItemCount1, 0);
            def.DayRewardItemId2 = DBCUtil.SetValue(table, this.m_DayRewardItemId2, 0);
            def.DayRewardItemCount2 = DBCUtil.SetValue(table, this.m_DayRewardItemCount2, 0);
            def.DayRewardItemId3 = DBCUtil.SetValue(table, this.m_DayRewardItemId3, 0);
            def.DayRewardItemCount3 = DBCUtil.SetValue(table, this.m_DayRewardItemCount3, 0);
            def.DayRewardItemId4 = DBCUtil.SetValue(table, this.m_DayRewardItemId4, 0);
            def.DayRewardItemCount4 = DBCUtil.SetValue(table, this.m_DayRewardItemCount4, 0);
            def.DayRewardItemId5 = DBCUtil.SetValue(table, this.m_DayRewardItemId5, 0);
            def.DayRewardItemCount5 = DBCUtil.SetValue(table, this.m_DayRewardItemCount5, 0);
            def.DayRewardItemId6 = DBCUtil.SetValue(table, this.m_DayRewardItemId6, 0);
            def.DayRewardItemCount6 = DBCUtil.SetValue(table, this.m_DayRewardItemCount6, 0);
            def.DayRewardItemId7 = DBCUtil.SetValue(table, this.m_DayRewardItemId7, 0);
            def.DayRewardItemCount7 = DBCUtil.SetValue(table, this.m_DayRewardItemCount7, 0);
            def.DayRewardItemId8 = DBCUtil.SetValue(table, this.m_DayRewardItemId8, 0);
            def.DayRewardItemCount8 = DBCUtil.SetValue(table, this.m_DayRewardItemCount8, 0);
            def.DayRewardItemId9 = DBCUtil.SetValue(table, this.m_DayRewardItemId9, 0);
            def.DayRewardItemCount9 = DBCUtil.SetValue(table, this.m_DayRewardItemCount9, 0);
            
            // The record is packed only after all 26 fields are set. Any field left unset would
            // stay 0 in the byte block.
            byte[] row = SetData(def);
            table.Records.Add(row);
        }
        #endregion
        /// <summary>
        /// The LoginID column value serves as the row's id.
        /// </summary>
        public int GetId( ) { return Id;}

        #region 二进制处理方法
/// <summary>
/// Reinterprets the record's first 104 bytes as a WeeklyLoginRecord and returns a copy. The record
/// must have been made by SetData, so that its length and field order match.
/// </summary>
private unsafe WeeklyLoginRecord GetData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            // fixed pins the array so the garbage collector cannot move it while the pointer is
            // read.
            fixed (byte* b = record)
            {
                return *(WeeklyLoginRecord*)b;
            }
        }

        private unsafe static byte[] SetData(WeeklyLoginRecord def)
        {
            // A new zeroed array sized exactly to the struct, which is 104 bytes.
            byte[] record = new byte[sizeof(WeeklyLoginRecord)];
            fixed (byte* b = record)
            {
                // Writing through the pointer copies every struct field into the array in
                // declaration order.
                WeeklyLoginRecord* p = (WeeklyLoginRecord*)b;
                *p = def;
            }

            return record;
        }
        #endregion       
        #region 数据加载后的构建其他

private void OnLoad()
        {
            // Both dates must be a two-digit month, two-digit day and four-digit year. An empty or
            // differently shaped string makes ParseExact throw FormatException, which propagates
            // out of the CollectData call. The invariant culture is used, so "/" in the format
            // always matches a slash whatever the machine's culture.
            this.StartTime = DateTime.ParseExact(m_StartTime, "MM/dd/yyyy", CultureInfo.InvariantCulture); 
            this.EndTime = DateTime.ParseExact(m_EndTime, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            // New lists are made on every load, so loading the same object again replaces the old
            // reward entries instead of adding to them.
            this.RewardItemIdList = new List<int>();
            this.RewardItemNumList = new List<int>(); 

            // Both ExtractValues calls get the same SumDay and the ten slots in the same 0-to-9
            // order. That is what pairs the item id at a position in RewardItemIdList with the
            // count at the same position in RewardItemNumList. Changing one call without the other
            // breaks the pairing.
            DBCUtil.ExtractValues(RewardItemIdList, SumDay, this.m_DayRewardItemId0, this.m_DayRewardItemId1, this.m_DayRewardItemId2, this.m_DayRewardItemId3,
                this.m_DayRewardItemId4, this.m_DayRewardItemId5, this.m_DayRewardItemId6, this.m_DayRewardItemId7, this.m_DayRewardItemId8, this.m_DayRewardItemId9);
            DBCUtil.ExtractValues(RewardItemNumList, SumDay, this.m_DayRewardItemCount0, this.m_DayRewardItemCount1, this.m_DayRewardItemCount2, this.m_DayRewardItemCount3,
                this.m_DayRewardItemCount4, this.m_DayRewardItemCount5, this.m_DayRewardItemCount6, this.m_DayRewardItemCount7, this.m_DayRewardItemCount8, this.m_DayRewardItemCount9);
        }
       
        /// <summary>
        /// Derived fields, filled only by OnLoad. StartTime and EndTime are DateTime.MinValue, and
        /// the two lists are null, until a CollectData method has run.
        /// </summary>
        public System.DateTime StartTime; 
        public System.DateTime EndTime; 
        public List<int> RewardItemIdList;
        public List<int> RewardItemNumList;
        #endregion
    }
}
