/*
 * Holds one row of a chapter star-reward table. A row can be filled from a text DBC row by column
 * name, or from a binary table through per-field offsets, and it can be appended to a binary
 * table. Both load paths set the same sixteen int fields and then call BuildItemLists, which
 * rebuilds ItemIdList and ItemNumList from the six item slots. In the binary form a row is a fixed
 * block of sixteen ints, each an offset returned by DBCUtil.SetValue. ReadRecord and RecordToBytes
 * copy that block between a byte array and AwardRecord. OrderId is in neither form;
 * ChapterStarsAwardProvider assigns it after loading.
 */
namespace MitaTec
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public sealed class ChapterStarsAward : IData2
    {
        public int AwardId;
        public int ChapterId;
        /// <summary>
        /// ChapterStarsAwardProvider sorts each chapter's awards by this value, smallest first.
        /// </summary>
        public int NeedStars;
        /// <summary>
        /// Passed as the count argument to DBCUtil.ExtractValues for both item lists, so both lists
        /// are built with the same count.
        /// </summary>
        public int AwardItemCount;
        /// <summary>
        /// Slot n pairs m_Item_n with m_ItemNum_n; the six pairs are laid out identically in the
        /// DBC columns, the binary record and BuildItemLists.
        /// </summary>
        public int m_Item_0;
        public int m_ItemNum_0;
        public int m_Item_1;
        public int m_ItemNum_1;
        public int m_Item_2;
        public int m_ItemNum_2;
        public int m_Item_3;
        public int m_ItemNum_3;
        public int m_Item_4;
        public int m_ItemNum_4;
        public int m_Item_5;
        public int m_ItemNum_5;
        /// <summary>
        /// Not loaded or saved. ChapterStarsAwardProvider sets it to the row's 1-based position
        /// within its chapter after sorting by NeedStars.
        /// </summary>
        public int OrderId;
        /// <summary>
        /// Stays null until one of the Collect methods runs. Each load replaces it with a new list.
        /// </summary>
        public List<int> ItemIdList;
        public List<int> ItemNumList;

        /// <summary>
        /// Reads each column by its name, with 0 as the default passed to ExtractNumeric, and
        /// always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.AwardId = DBCUtil.ExtractNumeric<int>(node, "AwardId", 0);
            this.ChapterId = DBCUtil.ExtractNumeric<int>(node, "ChapterId", 0);
            this.NeedStars = DBCUtil.ExtractNumeric<int>(node, "NeedStars", 0);
            this.AwardItemCount = DBCUtil.ExtractNumeric<int>(node, "AwardItemCount", 0);
            this.m_Item_0 = DBCUtil.ExtractNumeric<int>(node, "m_Item_0", 0);
            this.m_ItemNum_0 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_0", 0);
            this.m_Item_1 = DBCUtil.ExtractNumeric<int>(node, "m_Item_1", 0);
            this.m_ItemNum_1 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_1", 0);
            this.m_Item_2 = DBCUtil.ExtractNumeric<int>(node, "m_Item_2", 0);
            this.m_ItemNum_2 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_2", 0);
            this.m_Item_3 = DBCUtil.ExtractNumeric<int>(node, "m_Item_3", 0);
            this.m_ItemNum_3 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_3", 0);
            this.m_Item_4 = DBCUtil.ExtractNumeric<int>(node, "m_Item_4", 0);
            this.m_ItemNum_4 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_4", 0);
            this.m_Item_5 = DBCUtil.ExtractNumeric<int>(node, "m_Item_5", 0);
            this.m_ItemNum_5 = DBCUtil.ExtractNumeric<int>(node, "m_ItemNum_5", 0);
            // Must come after every slot field is set, because it copies the slots' current
            // values.
            this.BuildItemLists();
            return true;
        }

        /// <summary>
        /// Sequential layout fixes the field order, so the struct's memory image is the row's byte
        /// format of 16 ints (64 bytes). Reordering, adding or removing fields changes how stored
        /// rows are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AwardRecord
        {
            internal int AwardIdOffset;
            internal int ChapterIdOffset;
            internal int NeedStarsOffset;
            internal int AwardItemCountOffset;
            internal int Item0Offset;
            internal int ItemNum0Offset;
            internal int Item1Offset;
            internal int ItemNum1Offset;
            internal int Item2Offset;
            internal int ItemNum2Offset;
            internal int Item3Offset;
            internal int ItemNum3Offset;
            internal int Item4Offset;
            internal int ItemNum4Offset;
            internal int Item5Offset;
            internal int ItemNum5Offset;
        }

        /// <summary>
        /// Pins the row's byte array and reinterprets its first sizeof(AwardRecord) bytes as the
        /// struct, returning a copy. The row is expected to hold at least that many bytes.
        /// </summary>
        private AwardRecord ReadRecord(BinaryTable table, int index)
        {
            byte[] buffer = table.Records[index];
            AwardRecord record;
            unsafe
            {
                // Pinning keeps the garbage collector from moving the array while the pointer is
                // in use.
                fixed (byte* numPtr = buffer)
                {
                    record = *((AwardRecord*)numPtr);
                }
            }
            return record;
        }

        /// <summary>
        /// Inverse of ReadRecord: allocates exactly sizeof(AwardRecord) bytes and writes the
        /// struct's image into them.
        /// </summary>
        private static unsafe byte[] RecordToBytes(AwardRecord record)
        {
            byte[] numArray = new byte[sizeof(AwardRecord)];
            fixed (byte* numPtr = numArray)
            {
                AwardRecord* recordPtr = (AwardRecord*)numPtr;
                *recordPtr = record;
            }
            return numArray;
        }

        /// <summary>
        /// Reads the offset record at the given row index, then resolves each offset through
        /// ExtractInt with default 0. Always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            AwardRecord record;
            record = this.ReadRecord(table, index);
            this.AwardId = DBCUtil.ExtractInt(table, record.AwardIdOffset, 0);
            this.ChapterId = DBCUtil.ExtractInt(table, record.ChapterIdOffset, 0);
            this.NeedStars = DBCUtil.ExtractInt(table, record.NeedStarsOffset, 0);
            this.AwardItemCount = DBCUtil.ExtractInt(table, record.AwardItemCountOffset, 0);
            this.m_Item_0 = DBCUtil.ExtractInt(table, record.Item0Offset, 0);
            this.m_ItemNum_0 = DBCUtil.ExtractInt(table, record.ItemNum0Offset, 0);
            this.m_Item_1 = DBCUtil.ExtractInt(table, record.Item1Offset, 0);
            this.m_ItemNum_1 = DBCUtil.ExtractInt(table, record.ItemNum1Offset, 0);
            this.m_Item_2 = DBCUtil.ExtractInt(table, record.Item2Offset, 0);
            this.m_ItemNum_2 = DBCUtil.ExtractInt(table, record.ItemNum2Offset, 0);
            this.m_Item_3 = DBCUtil.ExtractInt(table, record.Item3Offset, 0);
            this.m_ItemNum_3 = DBCUtil.ExtractInt(table, record.ItemNum3Offset, 0);
            this.m_Item_4 = DBCUtil.ExtractInt(table, record.Item4Offset, 0);
            this.m_ItemNum_4 = DBCUtil.ExtractInt(table, record.ItemNum4Offset, 0);
            this.m_Item_5 = DBCUtil.ExtractInt(table, record.Item5Offset, 0);
            this.m_ItemNum_5 = DBCUtil.ExtractInt(table, record.ItemNum5Offset, 0);
            this.BuildItemLists();
            return true;
        }

        /// <summary>
        /// Each SetValue call stores one value in the table and returns the offset recorded for it.
        /// The finished record is appended as a new row, so row indexes follow the order of
        /// AddToBinary calls.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            byte[] arr;
            AwardRecord record;
            record = new AwardRecord();
            record.AwardIdOffset = DBCUtil.SetValue<int>(table, this.AwardId, 0);
            record.ChapterIdOffset = DBCUtil.SetValue<int>(table, this.ChapterId, 0);
            record.NeedStarsOffset = DBCUtil.SetValue<int>(table, this.NeedStars, 0);
            record.AwardItemCountOffset = DBCUtil.SetValue<int>(table, this.AwardItemCount, 0);
            record.Item0Offset = DBCUtil.SetValue<int>(table, this.m_Item_0, 0);
            record.ItemNum0Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_0, 0);
            record.Item1Offset = DBCUtil.SetValue<int>(table, this.m_Item_1, 0);
            record.ItemNum1Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_1, 0);
            record.Item2Offset = DBCUtil.SetValue<int>(table, this.m_Item_2, 0);
            record.ItemNum2Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_2, 0);
            record.Item3Offset = DBCUtil.SetValue<int>(table, this.m_Item_3, 0);
            record.ItemNum3Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_3, 0);
            record.Item4Offset = DBCUtil.SetValue<int>(table, this.m_Item_4, 0);
            record.ItemNum4Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_4, 0);
            record.Item5Offset = DBCUtil.SetValue<int>(table, this.m_Item_5, 0);
            record.ItemNum5Offset = DBCUtil.SetValue<int>(table, this.m_ItemNum_5, 0);
            arr = ChapterStarsAward.RecordToBytes(record);
            table.Records.Add(arr);
        }

        /// <summary>
        /// Identifies the row by AwardId.
        /// </summary>
        public int GetId()
        {
            return this.AwardId;
        }

        /// <summary>
        /// Creates new lists instead of clearing the old ones, so repeated loads do not accumulate
        /// entries. The id and count slots go through the same call with the same AwardItemCount,
        /// which keeps the two lists aligned by index.
        /// </summary>
        private void BuildItemLists()
        {
            this.ItemIdList = new List<int>();
            this.ItemNumList = new List<int>();
            DBCUtil.ExtractValues<int>(this.ItemIdList, this.AwardItemCount, new int[] { this.m_Item_0, this.m_Item_1, this.m_Item_2, this.m_Item_3, this.m_Item_4, this.m_Item_5 });
            DBCUtil.ExtractValues<int>(this.ItemNumList, this.AwardItemCount, new int[] { this.m_ItemNum_0, this.m_ItemNum_1, this.m_ItemNum_2, this.m_ItemNum_3, this.m_ItemNum_4, this.m_ItemNum_5 });
        }
    }
}
