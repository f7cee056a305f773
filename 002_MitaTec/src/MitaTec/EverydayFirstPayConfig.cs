/*
 * Builds one daily first-pay configuration entry, either from a text-table row or from a
 * fixed-size binary record, and then derives runtime values from the raw columns.
 * CollectDataFromDBC and CollectDataFromBinary fill the same raw public fields, and both finish
 * with PostCollect_Local. That step parses the three time strings into DateTime values, looks up
 * the scroll message and description through Dict, and builds the item id and count lists.
 * AddToBinary goes the other way: it packs the raw fields into an EverydayFirstPayRecord and
 * appends its bytes to the table. The private struct fixes the byte layout that the read path and
 * the write path share.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using StringTable;

namespace MitaTec
{
    public sealed class EverydayFirstPayConfig : IData2
    {
        public int      Id;


        /// <summary>
        /// The sequential layout of 18 ints makes each record 72 bytes, and field order sets the
        /// byte offsets. GetRecord and StructToBytes copy this struct straight to and from raw
        /// bytes, so reordering, adding or removing a field changes the layout that tables already
        /// written depend on. Each slot holds the int that DBCUtil.SetValue returned on write,
        /// which ExtractInt or ExtractString resolves against the table on read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct EverydayFirstPayRecord
        {
            internal int Id5;
            internal int Group;
            internal int Describe3;
            internal int AnnounceTime2;
            internal int StartTime2;
            internal int EndTime2;
            internal int ScrollMessage2;
            internal int TotalDiamond;
            internal int Diamond2;
            internal int Gold2;
            internal int Exp2;
            internal int ItemCount2;
            internal int ItemId0;
            internal int ItemNum0;
            internal int ItemId1;
            internal int ItemNum1;
            internal int ItemId2;
            internal int ItemNum2;
        }

        public int      Group;
        public string   Describe;
        /// <summary>
        /// These hold the raw time and message text as read. PostCollect_Local turns them into
        /// AnnounceTime, StartTime, EndTime and ScrollMessage, while AddToBinary writes these raw
        /// strings back, not the derived values.
        /// </summary>
        public string   m_AnnounceTime;
        public string   m_StartTime;
        public string   m_EndTime;
        public string   m_ScrollMessage;
        public int      TotalDiamond;
        public int      Diamond;
        public int      Gold;
        public int      Exp;
        public int      ItemCount;
        /// <summary>
        /// PostCollect_Local passes these three fixed item slots, together with ItemCount, to
        /// DBCUtil.ExtractValues to fill ItemIdList and ItemNumList.
        /// </summary>
        public int         m_ItemId_0;
        public int         m_ItemNum_0;
        public int         m_ItemId_1;
        public int         m_ItemNum_1;
        public int         m_ItemId_2;
        public int         m_ItemNum_2;
        /// <summary>
        /// Only PostCollect_Local fills these derived fields, and none of them is stored in the
        /// binary record. They keep their default values until one of the Collect methods has run.
        /// </summary>
        public DateTime AnnounceTime;
        public DateTime StartTime;
        public DateTime EndTime;
        public string ScrollMessage;
        public List<int> ItemIdList;
        public List<int> ItemNumList;

        /// <summary>
        /// Each column name is fetched from the string table once, when the static fields are
        /// initialized, and the DBC path then looks up every column by these names.
        /// </summary>
        private static readonly string NODE_NAME_Id            = Strings.Get(56980);
        private static readonly string NODE_NAME_Group         = Strings.Get(77762);
        private static readonly string NODE_NAME_Describe      = Strings.Get(57696);
        private static readonly string NODE_NAME_AnnounceTime  = Strings.Get(77776);
        private static readonly string NODE_NAME_StartTime     = Strings.Get(65868);
        private static readonly string NODE_NAME_EndTime       = Strings.Get(65890);
        private static readonly string NODE_NAME_ScrollMessage = Strings.Get(77804);
        private static readonly string NODE_NAME_TotalDiamond  = Strings.Get(77834);
        private static readonly string NODE_NAME_Diamond       = Strings.Get(69606);
        private static readonly string NODE_NAME_Gold          = Strings.Get(60104);
        private static readonly string NODE_NAME_Exp           = Strings.Get(77862);
        private static readonly string NODE_NAME_ItemCount     = Strings.Get(60116);
        private static readonly string NODE_NAME_m_ItemId_0    = Strings.Get(77872);
        private static readonly string NODE_NAME_m_ItemNum_0   = Strings.Get(68614);
        private static readonly string NODE_NAME_m_ItemId_1    = Strings.Get(77892);
        private static readonly string NODE_NAME_m_ItemNum_1   = Strings.Get(62400);
        private static readonly string NODE_NAME_m_ItemId_2    = Strings.Get(77912);
        private static readonly string NODE_NAME_m_ItemNum_2   = Strings.Get(62608);

        /// <summary>
        /// Reads each column by name and passes the last argument to DBCUtil as that column's
        /// default, 0 for numbers and an empty string for text. It then derives the computed fields
        /// and always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id                        = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Id,                 0);
            this.Group                     = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Group,              0);
            this.Describe                  = DBCUtil.ExtractString          (node, NODE_NAME_Describe,           "");
            this.m_AnnounceTime            = DBCUtil.ExtractString          (node, NODE_NAME_AnnounceTime,       "");
            this.m_StartTime               = DBCUtil.ExtractString          (node, NODE_NAME_StartTime,          "");
            this.m_EndTime                 = DBCUtil.ExtractString          (node, NODE_NAME_EndTime,            "");
            this.m_ScrollMessage           = DBCUtil.ExtractString          (node, NODE_NAME_ScrollMessage,      "");
            this.TotalDiamond              = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_TotalDiamond,       0);

            this.Diamond                   = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Diamond,            0);
            this.Gold                      = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Gold,               0);
            this.Exp                       = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Exp,                0);
            this.ItemCount                 = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_ItemCount,          0);

            this.m_ItemId_0                = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemId_0,              0);
            this.m_ItemNum_0               = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemNum_0,             0);
            this.m_ItemId_1                = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemId_1,              0);
            this.m_ItemNum_1               = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemNum_1,             0);
            this.m_ItemId_2                = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemId_2,              0);
            this.m_ItemNum_2               = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_m_ItemNum_2,             0);
            // This call must come after every raw field is set, because it reads the time strings,
            // m_ScrollMessage, Describe, ItemCount and all six item slots.
            this.PostCollect_Local();
            return true;
        }

        #region IData 成员
        /// <summary>
        /// This is the binary counterpart of CollectDataFromDBC. It fills the same raw fields with
        /// the same defaults and runs the same post step, so instances from either source end in
        /// the same shape. index selects the byte array in table.Records.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The whole record is copied out of the table's bytes first, so the lines below read
            // from a local value, not from the stored array.
            EverydayFirstPayRecord buffer = GetRecord(table, index);

            Id                         = DBCUtil.ExtractInt    (table, buffer.Id5,                 0);
            Group                      = DBCUtil.ExtractInt    (table, buffer.Group,               0);
            Describe                   = DBCUtil.ExtractString (table, buffer.Describe3,           "");
            m_AnnounceTime             = DBCUtil.ExtractString (table, buffer.AnnounceTime2,       "");
            m_StartTime                = DBCUtil.ExtractString (table, buffer.StartTime2,          "");
            m_EndTime                  = DBCUtil.ExtractString (table, buffer.EndTime2,            "");
            m_ScrollMessage            = DBCUtil.ExtractString (table, buffer.ScrollMessage2,      "");
            TotalDiamond               = DBCUtil.ExtractInt    (table, buffer.TotalDiamond,        0);
            Diamond                    = DBCUtil.ExtractInt    (table, buffer.Diamond2,            0);
            Gold                       = DBCUtil.ExtractInt    (table, buffer.Gold2,               0);
            Exp                        = DBCUtil.ExtractInt    (table, buffer.Exp2,                0);
            ItemCount                  = DBCUtil.ExtractInt    (table, buffer.ItemCount2,          0);

            m_ItemId_0                  = DBCUtil.ExtractInt    (table, buffer.ItemId0,              0);
            m_ItemNum_0                 = DBCUtil.ExtractInt    (table, buffer.ItemNum0,             0);
            m_ItemId_1                  = DBCUtil.ExtractInt    (table, buffer.ItemId1,              0);
            m_ItemNum_1                 = DBCUtil.ExtractInt    (table, buffer.ItemNum1,             0);
            m_ItemId_2                  = DBCUtil.ExtractInt    (table, buffer.ItemId2,              0);
            m_ItemNum_2                 = DBCUtil.ExtractInt    (table, buffer.ItemNum2,             0);
            PostCollect_Local();
            return true;
        }

        /// <summary>
        /// Writes only the raw fields. After a Collect call, Describe has already been replaced by
        /// its Dict lookup, so the text written for it is that looked-up value. Each SetValue call
        /// receives the table and returns the int kept in the matching record slot.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            EverydayFirstPayRecord record = new EverydayFirstPayRecord
            {
                Id5                      = DBCUtil.SetValue(table, Id,                 0),
                Group                    = DBCUtil.SetValue(table, Group,              0),
                Describe3                = DBCUtil.SetValue(table, Describe,           ""),
                AnnounceTime2            = DBCUtil.SetValue(table, m_AnnounceTime,     ""),
                StartTime2               = DBCUtil.SetValue(table, m_StartTime,        ""),
                EndTime2                 = DBCUtil.SetValue(table, m_EndTime,          ""),
                ScrollMessage2           = DBCUtil.SetValue(table, m_ScrollMessage,    ""),
                TotalDiamond             = DBCUtil.SetValue(table, TotalDiamond,       0),
                Diamond2                 = DBCUtil.SetValue(table, Diamond,            0),
                Gold2                    = DBCUtil.SetValue(table, Gold,               0),
                Exp2                     = DBCUtil.SetValue(table, Exp,                0),
                ItemCount2               = DBCUtil.SetValue(table, ItemCount,          0),
                ItemId0                  = DBCUtil.SetValue(table, m_ItemId_0,                0),
                ItemNum0                 = DBCUtil.SetValue(table, m_ItemNum_0,               0),
                ItemId1                  = DBCUtil.SetValue(table, m_ItemId_1,                0),
                ItemNum1                 = DBCUtil.SetValue(table, m_ItemNum_1,               0),
                ItemId2                  = DBCUtil.SetValue(table, m_ItemId_2,                0),
                ItemNum2                 = DBCUtil.SetValue(table, m_ItemNum_2,               0),
            };
            // The new record goes at the end of table.Records, so its index is the record count
            // before this call. CollectDataFromBinary needs that same index to read it back.
            byte[] buffer = StructToBytes(record);
            table.Records.Add(buffer);
        }
        #endregion
        #region IData2 成员
        /// <summary>
        /// Returns Id as collected, which is 0 when the column fell back to its default.
        /// </summary>
        public int GetId()
        {
            return Id;
        }
        #endregion

        #region Misc
        /// <summary>
        /// Treats the start of the byte array as an EverydayFirstPayRecord and returns a copy of
        /// it. The array must hold at least 72 bytes, because the pointer read does no length
        /// check. fixed pins the array so the garbage collector cannot move it during the read.
        /// </summary>
        private EverydayFirstPayRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    EverydayFirstPayRecord* record_ptr = (EverydayFirstPayRecord*)ptr;
                    return *record_ptr;
                }
            }
        }

        /// <summary>
        /// This is the inverse of GetRecord. It allocates exactly sizeof(EverydayFirstPayRecord)
        /// bytes, 72 here, and writes the struct into them through a pinned pointer, so the result
        /// reads back correctly through GetRecord.
        /// </summary>
        private static unsafe byte[] StructToBytes(EverydayFirstPayRecord structObj)
        {
            int size = sizeof(EverydayFirstPayRecord);
            byte[] bytes = new byte[size];
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    EverydayFirstPayRecord *  record_ptr = (EverydayFirstPayRecord *) ptr;
                     *record_ptr = structObj;
                }
            }
            return bytes;
        }

        /// <summary>
        /// The three times go through TimeUtility.ConfigTable.String2DateTime. ScrollMessage
        /// receives Dict.Get of m_ScrollMessage, which leaves the raw field intact. Describe,
        /// however, is replaced in place by Dict.Get of itself, so after this call it no longer
        /// holds the column value.
        /// </summary>
        private void PostCollect_Local()
        {
            this.AnnounceTime = TimeUtility.ConfigTable.String2DateTime(this.m_AnnounceTime);
            this.StartTime    = TimeUtility.ConfigTable.String2DateTime(this.m_StartTime);
            this.EndTime      = TimeUtility.ConfigTable.String2DateTime(this.m_EndTime);
            this.ScrollMessage= Dict.Get(this.m_ScrollMessage);
            this.Describe     = Dict.Get(this.Describe);
            // Fresh lists are created on every call, so running a Collect method twice on one
            // instance does not add a second set of items after the first.
            this.ItemIdList   = new List<int>();
            this.ItemNumList  = new List<int>();
            // Both calls receive the same ItemCount, so the id list and the count list are built
            // under the same count from matching slot positions.
            DBCUtil.ExtractValues(this.ItemIdList,this.ItemCount,this.m_ItemId_0,this.m_ItemId_1,this.m_ItemId_2);
            DBCUtil.ExtractValues(this.ItemNumList,this.ItemCount,this.m_ItemNum_0,this.m_ItemNum_1,this.m_ItemNum_2);
        }

        public void Dump()
        {
            for(int i = 0; i <ItemCount; ++i)
            {
            }
        }
        #endregion
    }
}
