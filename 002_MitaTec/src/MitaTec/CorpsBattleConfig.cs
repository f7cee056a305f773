/*
 * Holds one row of a corps battle schedule table: an id plus four day, hour and minute triples for
 * prepare start, prepare end, battle start and battle end. A row can be filled from a DBC row by
 * column name or from a binary table through offsets. In the binary form each row is a fixed block
 * of thirteen ints. ReadRecord and RecordToBytes copy that block between a byte array and
 * CorpsBattleRecord, and AddToBinary appends a new block as the next row. No field is checked or
 * converted here, so values are kept exactly as stored.
 */
namespace MitaTec
{
    using System.Runtime.InteropServices;

    public sealed class CorpsBattleConfig : IData2
    {
        /// <summary>
        /// Read from the column "Id", not "m_Id" as the other fields' names would suggest; GetId
        /// returns it.
        /// </summary>
        public int m_Id;
        /// <summary>
        /// The day, hour and minute fields are stored separately and never combined or
        /// range-checked in this class.
        /// </summary>
        public int m_PrepareStartDay;
        public int m_PrepareStartHour;
        public int m_PrepareStartMinute;
        public int m_PrepareEndDay;
        public int m_PrepareEndHour;
        public int m_PrepareEndMinute;
        public int m_BattleStartDay;
        public int m_BattleStartHour;
        public int m_BattleStartMinute;
        public int m_BattleEndDay;
        public int m_BattleEndHour;
        public int m_BattleEndMinute;

        /// <summary>
        /// Always returns true. Any missing column yields 0 through the default passed to
        /// ExtractNumeric.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // The DBC column name is "Id", unlike the m_-prefixed names used for every other
            // column, so renaming either the column or this string breaks the lookup.
            this.m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            this.m_PrepareStartDay = DBCUtil.ExtractNumeric<int>(node, "m_PrepareStartDay", 0);
            this.m_PrepareStartHour = DBCUtil.ExtractNumeric<int>(node, "m_PrepareStartHour", 0);
            this.m_PrepareStartMinute = DBCUtil.ExtractNumeric<int>(node, "m_PrepareStartMinute", 0);
            this.m_PrepareEndDay = DBCUtil.ExtractNumeric<int>(node, "m_PrepareEndDay", 0);
            this.m_PrepareEndHour = DBCUtil.ExtractNumeric<int>(node, "m_PrepareEndHour", 0);
            this.m_PrepareEndMinute = DBCUtil.ExtractNumeric<int>(node, "m_PrepareEndMinute", 0);
            this.m_BattleStartDay = DBCUtil.ExtractNumeric<int>(node, "m_BattleStartDay", 0);
            this.m_BattleStartHour = DBCUtil.ExtractNumeric<int>(node, "m_BattleStartHour", 0);
            this.m_BattleStartMinute = DBCUtil.ExtractNumeric<int>(node, "m_BattleStartMinute", 0);
            this.m_BattleEndDay = DBCUtil.ExtractNumeric<int>(node, "m_BattleEndDay", 0);
            this.m_BattleEndHour = DBCUtil.ExtractNumeric<int>(node, "m_BattleEndHour", 0);
            this.m_BattleEndMinute = DBCUtil.ExtractNumeric<int>(node, "m_BattleEndMinute", 0);
            return true;
        }

        /// <summary>
        /// Thirteen ints (52 bytes) in sequential order, the byte image of one row. Field order
        /// must stay the same for stored rows to be read correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CorpsBattleRecord
        {
            internal int IdOffset;
            internal int PrepareStartDayOffset;
            internal int PrepareStartHourOffset;
            internal int PrepareStartMinuteOffset;
            internal int PrepareEndDayOffset;
            internal int PrepareEndHourOffset;
            internal int PrepareEndMinuteOffset;
            internal int BattleStartDayOffset;
            internal int BattleStartHourOffset;
            internal int BattleStartMinuteOffset;
            internal int BattleEndDayOffset;
            internal int BattleEndHourOffset;
            internal int BattleEndMinuteOffset;
        }

        /// <summary>
        /// Pins the row's byte array and copies its first sizeof(CorpsBattleRecord) bytes out as
        /// the struct. The row is expected to hold at least that many bytes.
        /// </summary>
        private CorpsBattleRecord ReadRecord(BinaryTable table, int index)
        {
            byte[] buffer = table.Records[index];
            CorpsBattleRecord record;
            unsafe
            {
                fixed (byte* numPtr = buffer)
                {
                    record = *((CorpsBattleRecord*)numPtr);
                }
            }
            return record;
        }

        /// <summary>
        /// Allocates exactly sizeof(CorpsBattleRecord) bytes and writes the struct's image into
        /// them, the inverse of ReadRecord.
        /// </summary>
        private static unsafe byte[] RecordToBytes(CorpsBattleRecord record)
        {
            byte[] numArray = new byte[sizeof(CorpsBattleRecord)];
            fixed (byte* numPtr = numArray)
            {
                CorpsBattleRecord* recordPtr = (CorpsBattleRecord*)numPtr;
                *recordPtr = record;
            }
            return numArray;
        }

        /// <summary>
        /// Reads the offset record at the given row index and resolves each of the thirteen offsets
        /// with ExtractInt, using 0 as the default. Always returns true.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            CorpsBattleRecord record;
            record = this.ReadRecord(table, index);
            this.m_Id = DBCUtil.ExtractInt(table, record.IdOffset, 0);
            this.m_PrepareStartDay = DBCUtil.ExtractInt(table, record.PrepareStartDayOffset, 0);
            this.m_PrepareStartHour = DBCUtil.ExtractInt(table, record.PrepareStartHourOffset, 0);
            this.m_PrepareStartMinute = DBCUtil.ExtractInt(table, record.PrepareStartMinuteOffset, 0);
            this.m_PrepareEndDay = DBCUtil.ExtractInt(table, record.PrepareEndDayOffset, 0);
            this.m_PrepareEndHour = DBCUtil.ExtractInt(table, record.PrepareEndHourOffset, 0);
            this.m_PrepareEndMinute = DBCUtil.ExtractInt(table, record.PrepareEndMinuteOffset, 0);
            this.m_BattleStartDay = DBCUtil.ExtractInt(table, record.BattleStartDayOffset, 0);
            this.m_BattleStartHour = DBCUtil.ExtractInt(table, record.BattleStartHourOffset, 0);
            this.m_BattleStartMinute = DBCUtil.ExtractInt(table, record.BattleStartMinuteOffset, 0);
            this.m_BattleEndDay = DBCUtil.ExtractInt(table, record.BattleEndDayOffset, 0);
            this.m_BattleEndHour = DBCUtil.ExtractInt(table, record.BattleEndHourOffset, 0);
            this.m_BattleEndMinute = DBCUtil.ExtractInt(table, record.BattleEndMinuteOffset, 0);
            return true;
        }

        /// <summary>
        /// Stores each field through SetValue, which returns its offset. The thirteen offsets are
        /// packed into one record and appended, so the new row's index is the table's previous row
        /// count.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            byte[] arr;
            CorpsBattleRecord record;
            record = new CorpsBattleRecord();
            record.IdOffset = DBCUtil.SetValue<int>(table, this.m_Id, 0);
            record.PrepareStartDayOffset = DBCUtil.SetValue<int>(table, this.m_PrepareStartDay, 0);
            record.PrepareStartHourOffset = DBCUtil.SetValue<int>(table, this.m_PrepareStartHour, 0);
            record.PrepareStartMinuteOffset = DBCUtil.SetValue<int>(table, this.m_PrepareStartMinute, 0);
            record.PrepareEndDayOffset = DBCUtil.SetValue<int>(table, this.m_PrepareEndDay, 0);
            record.PrepareEndHourOffset = DBCUtil.SetValue<int>(table, this.m_PrepareEndHour, 0);
            record.PrepareEndMinuteOffset = DBCUtil.SetValue<int>(table, this.m_PrepareEndMinute, 0);
            record.BattleStartDayOffset = DBCUtil.SetValue<int>(table, this.m_BattleStartDay, 0);
            record.BattleStartHourOffset = DBCUtil.SetValue<int>(table, this.m_BattleStartHour, 0);
            record.BattleStartMinuteOffset = DBCUtil.SetValue<int>(table, this.m_BattleStartMinute, 0);
            record.BattleEndDayOffset = DBCUtil.SetValue<int>(table, this.m_BattleEndDay, 0);
            record.BattleEndHourOffset = DBCUtil.SetValue<int>(table, this.m_BattleEndHour, 0);
            record.BattleEndMinuteOffset = DBCUtil.SetValue<int>(table, this.m_BattleEndMinute, 0);
            arr = CorpsBattleConfig.RecordToBytes(record);
            table.Records.Add(arr);
        }

        /// <summary>
        /// Rows are identified by m_Id.
        /// </summary>
        public int GetId()
        {
            return this.m_Id;
        }
    }
}
