/*
 * Holds one row of an online-time reward table and can load it from a DBC row by column name or
 * from a fixed-size binary record. It can also write itself back as such a record. Both loaders
 * fill the twenty int fields and then call InitData, which gathers the six numbered time, item-id
 * and item-count slots into three lists using RewardCount. AddToBinary and CollectDataFromBinary
 * share the OnlineDurationRewardRecord layout through raw pointer copies, so CollectDataFromBinary
 * reads the records that AddToBinary writes.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class OnlineDurationRewardConfig : IData2
    {
        #region Auto-Filled Block
#pragma warning disable 0169
#pragma warning disable 0649
        public int Id;
        /// <summary>
        /// Passed as the count argument to every DBCUtil.ExtractValues call in InitData, together
        /// with all six slot values of one kind.
        /// </summary>
        public int RewardCount;
        /// <summary>
        /// Slots 0 to 5 each hold a time, an item id and an item count that belong together by
        /// their shared digit. Only six slots exist, so a reward beyond the sixth has no field to
        /// live in.
        /// </summary>
        public int m_Time0;
        public int m_ItemId0;
        public int m_ItemNum0;
        public int m_Time1;
        public int m_ItemId1;
        public int m_ItemNum1;
        public int m_Time2;
        public int m_ItemId2;
        public int m_ItemNum2;
        public int m_Time3;
        public int m_ItemId3;
        public int m_ItemNum3;
        public int m_Time4;
        public int m_ItemId4;
        public int m_ItemNum4;
        public int m_Time5;
        public int m_ItemId5;
        public int m_ItemNum5;

        /// <summary>
        /// Built by InitData from the numbered slots. The lists are not written by AddToBinary,
        /// which stores only the slot fields, so they are rebuilt on every load.
        /// </summary>
        public List<int> TimeList;
        public List<int> ItemIdList;
        public List<int> ItemNumList;        
        /// <summary>
        /// Reads each column by name with 0 as the default, so an absent column leaves 0. InitData
        /// must come after every slot is set, because it reads them.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            RewardCount = DBCUtil.ExtractNumeric<int>(node, "RewardCount", 0);
            m_Time0 = DBCUtil.ExtractNumeric<int>(node, "m_Time0", 0);
            m_ItemId0 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId0", 0);
            m_ItemNum0 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum0", 0);
            m_Time1 = DBCUtil.ExtractNumeric<int>(node, "m_Time1", 0);
            m_ItemId1 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId1", 0);
            m_ItemNum1 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum1", 0);
            m_Time2 = DBCUtil.ExtractNumeric<int>(node, "m_Time2", 0);
            m_ItemId2 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId2", 0);
            m_ItemNum2 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum2", 0);
            m_Time3 = DBCUtil.ExtractNumeric<int>(node, "m_Time3", 0);
            m_ItemId3 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId3", 0);
            m_ItemNum3 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum3", 0);
            m_Time4 = DBCUtil.ExtractNumeric<int>(node, "m_Time4", 0);
            m_ItemId4 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId4", 0);
            m_ItemNum4 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum4", 0);
            m_Time5 = DBCUtil.ExtractNumeric<int>(node, "m_Time5", 0);
            m_ItemId5 = DBCUtil.ExtractNumeric<int>(node, "m_ItemId5", 0);
            m_ItemNum5 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum5", 0);
            InitData();
            return true;
        }
        
        /// <summary>
        /// Copies out the record at index, then passes each field back through DBCUtil.ExtractInt
        /// with the same table, mirroring the DBCUtil.SetValue calls in AddToBinary. The index must
        /// be valid for table.Records.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            OnlineDurationRewardRecord bindata = ReadData(table, index);
            Id = DBCUtil.ExtractInt(table, bindata.Id9, 0);
            RewardCount = DBCUtil.ExtractInt(table, bindata.RewardCount2, 0);
            m_Time0 = DBCUtil.ExtractInt(table, bindata.Time0, 0);
            m_ItemId0 = DBCUtil.ExtractInt(table, bindata.ItemId0, 0);
            m_ItemNum0 = DBCUtil.ExtractInt(table, bindata.ItemNum0, 0);
            m_Time1 = DBCUtil.ExtractInt(table, bindata.Time1, 0);
            m_ItemId1 = DBCUtil.ExtractInt(table, bindata.ItemId1, 0);
            m_ItemNum1 = DBCUtil.ExtractInt(table, bindata.ItemNum1, 0);
            m_Time2 = DBCUtil.ExtractInt(table, bindata.Time2, 0);
            m_ItemId2 = DBCUtil.ExtractInt(table, bindata.ItemId2, 0);
            m_ItemNum2 = DBCUtil.ExtractInt(table, bindata.ItemNum2, 0);
            m_Time3 = DBCUtil.ExtractInt(table, bindata.Time3, 0);
            m_ItemId3 = DBCUtil.ExtractInt(table, bindata.ItemId3, 0);
            m_ItemNum3 = DBCUtil.ExtractInt(table, bindata.ItemNum3, 0);
            m_Time4 = DBCUtil.ExtractInt(table, bindata.Time4, 0);
            m_ItemId4 = DBCUtil.ExtractInt(table, bindata.ItemId4, 0);
            m_ItemNum4 = DBCUtil.ExtractInt(table, bindata.ItemNum4, 0);
            m_Time5 = DBCUtil.ExtractInt(table, bindata.Time5, 0);
            m_ItemId5 = DBCUtil.ExtractInt(table, bindata.ItemId5, 0);
            m_ItemNum5 = DBCUtil.ExtractInt(table, bindata.ItemNum5, 0);
            InitData();
            return true;
        }
        
        /// <summary>
        /// Each field goes through DBCUtil.SetValue before it lands in the record, and the record's
        /// bytes are appended, so the new record's index equals the count of table.Records before
        /// the call.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            OnlineDurationRewardRecord bindata = new OnlineDurationRewardRecord{
                Id9 = DBCUtil.SetValue(table, Id, 0),
                RewardCount2 = DBCUtil.SetValue(table, RewardCount, 0),
                Time0 = DBCUtil.SetValue(table, m_Time0, 0),
                ItemId0 = DBCUtil.SetValue(table, m_ItemId0, 0),
                ItemNum0 = DBCUtil.SetValue(table, m_ItemNum0, 0),
                Time1 = DBCUtil.SetValue(table, m_Time1, 0),
                ItemId1 = DBCUtil.SetValue(table, m_ItemId1, 0),
                ItemNum1 = DBCUtil.SetValue(table, m_ItemNum1, 0),
                Time2 = DBCUtil.SetValue(table, m_Time2, 0),
                ItemId2 = DBCUtil.SetValue(table, m_ItemId2, 0),
                ItemNum2 = DBCUtil.SetValue(table, m_ItemNum2, 0),
                Time3 = DBCUtil.SetValue(table, m_Time3, 0),
                ItemId3 = DBCUtil.SetValue(table, m_ItemId3, 0),
                ItemNum3 = DBCUtil.SetValue(table, m_ItemNum3, 0),
                Time4 = DBCUtil.SetValue(table, m_Time4, 0),
                ItemId4 = DBCUtil.SetValue(table, m_ItemId4, 0),
                ItemNum4 = DBCUtil.SetValue(table, m_ItemNum4, 0),
                Time5 = DBCUtil.SetValue(table, m_Time5, 0),
                ItemId5 = DBCUtil.SetValue(table, m_ItemId5, 0),
                ItemNum5 = DBCUtil.SetValue(table, m_ItemNum5, 0),
            };
            table.Records.Add(GetBytes(bindata));
        }
        #region binary-data-struct
        /// <summary>
        /// With LayoutKind.Sequential the fields keep their declared order. A record's bytes can
        /// only be read by this same struct. Changing the fields invalidates stored records.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct OnlineDurationRewardRecord
        {
            /// <summary>
            /// Id9 and RewardCount2 are paired with Id and RewardCount only by the initializer and
            /// the loader. Declaration order, not name, fixes each offset: twenty 4-byte ints, 80
            /// bytes in all.
            /// </summary>
            internal int Id9;
            internal int RewardCount2;
            internal int Time0;
            internal int ItemId0;
            internal int ItemNum0;
            internal int Time1;
            internal int ItemId1;
            internal int ItemNum1;
            internal int Time2;
            internal int ItemId2;
            internal int ItemNum2;
            internal int Time3;
            internal int ItemId3;
            internal int ItemNum3;
            internal int Time4;
            internal int ItemId4;
            internal int ItemNum4;
            internal int Time5;
            internal int ItemId5;
            internal int ItemNum5;
        }
        #endregion
        #region binary-data-helper
        public int GetId() { return Id; }

        /// <summary>
        /// Pins the stored byte array and reinterprets its start as the struct, returning a copy.
        /// The array must hold at least sizeof(OnlineDurationRewardRecord) bytes, as arrays made by
        /// GetBytes do.
        /// </summary>
        unsafe private OnlineDurationRewardRecord ReadData(BinaryTable table, int index)
        {
            byte[] buffer = table.Records[index];

            fixed (byte* pt = buffer)
            {
                OnlineDurationRewardRecord* pret = (OnlineDurationRewardRecord*) pt;
                return *pret;
            }
        }

        /// <summary>
        /// Allocates exactly the struct's size and writes the struct over it through a pointer,
        /// giving the byte form that ReadData reverses.
        /// </summary>
        unsafe private static byte[] GetBytes(OnlineDurationRewardRecord data)
        {
            byte[] buffer = new byte[sizeof(OnlineDurationRewardRecord)];
            fixed (byte* pt = buffer)
            {
                OnlineDurationRewardRecord* pret = (OnlineDurationRewardRecord*) pt;
                *pret = data;
            }
            return buffer;
        }
        #endregion
        #endregion Auto-Filled Block

        /// <summary>
        /// Creates new lists on each call, so a second load replaces the lists rather than
        /// extending them. All three calls use the same RewardCount, so entries at equal indexes
        /// describe one reward.
        /// </summary>
        private void InitData()
        {
            TimeList = new List<int>();
            ItemIdList = new List<int>();
            ItemNumList = new List<int>();
            DBCUtil.ExtractValues(TimeList, RewardCount, m_Time0, m_Time1, m_Time2, m_Time3, m_Time4, m_Time5);
            DBCUtil.ExtractValues(ItemIdList, RewardCount, m_ItemId0, m_ItemId1, m_ItemId2, m_ItemId3, m_ItemId4, m_ItemId5);
            DBCUtil.ExtractValues(ItemNumList, RewardCount, m_ItemNum0, m_ItemNum1, m_ItemNum2, m_ItemNum3, m_ItemNum4, m_ItemNum5);
        }
    }
}
