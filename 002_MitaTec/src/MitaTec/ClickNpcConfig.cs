/*
 * Holds one row of an NPC click table, with four int fields and two string fields, filled from a
 * DBC row by column name or from a binary table through offsets. In the binary form each row is a
 * fixed block of six ints; string fields are stored as offsets too, resolved with ExtractString
 * instead of ExtractInt. AddToBinary writes the fields through DBCUtil.SetValue and appends the
 * resulting block as a new row, which CollectDataFromBinary can read back by index.
 */
namespace MitaTec
{
    using System.Runtime.InteropServices;

    public sealed class ClickNpcConfig : IData2
    {
        public int m_LinkId;
        public int m_StoryId;
        /// <summary>
        /// Becomes the empty string when the DBC column is absent or the offset yields nothing, per
        /// the default passed to ExtractString.
        /// </summary>
        public string m_UIName;
        public int m_Currency;
        public string m_CurrencySprite;
        public int m_NpcType;

        /// <summary>
        /// Always returns true. Numbers default to 0 and strings to "".
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_LinkId = DBCUtil.ExtractNumeric<int>(node, "m_LinkId", 0);
            this.m_StoryId = DBCUtil.ExtractNumeric<int>(node, "m_StoryId", 0);
            this.m_UIName = DBCUtil.ExtractString(node, "m_UIName", "");
            this.m_Currency = DBCUtil.ExtractNumeric<int>(node, "m_Currency", 0);
            this.m_CurrencySprite = DBCUtil.ExtractString(node, "m_CurrencySprite", "");
            this.m_NpcType = DBCUtil.ExtractNumeric<int>(node, "m_NpcType", 0);
            return true;
        }

        /// <summary>
        /// Six ints (24 bytes), in the same order used by AddToBinary and CollectDataFromBinary.
        /// Changing the field order changes how stored rows are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ClickNpcRecord
        {
            internal int LinkIdOffset;
            internal int StoryIdOffset;
            internal int UINameOffset;
            internal int CurrencyOffset;
            internal int CurrencySpriteOffset;
            internal int NpcTypeOffset;
        }

        /// <summary>
        /// Pins the row bytes and copies the first sizeof(ClickNpcRecord) bytes out as the struct.
        /// </summary>
        private ClickNpcRecord ReadRecord(BinaryTable table, int index)
        {
            byte[] buffer = table.Records[index];
            ClickNpcRecord record;
            unsafe
            {
                fixed (byte* numPtr = buffer)
                {
                    record = *((ClickNpcRecord*)numPtr);
                }
            }
            return record;
        }

        /// <summary>
        /// Allocates exactly sizeof(ClickNpcRecord) bytes and writes the struct into them,
        /// mirroring ReadRecord.
        /// </summary>
        private static unsafe byte[] RecordToBytes(ClickNpcRecord record)
        {
            byte[] numArray = new byte[sizeof(ClickNpcRecord)];
            fixed (byte* numPtr = numArray)
            {
                ClickNpcRecord* recordPtr = (ClickNpcRecord*)numPtr;
                *recordPtr = record;
            }
            return numArray;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ClickNpcRecord record;
            record = this.ReadRecord(table, index);
            this.m_LinkId = DBCUtil.ExtractInt(table, record.LinkIdOffset, 0);
            this.m_StoryId = DBCUtil.ExtractInt(table, record.StoryIdOffset, 0);
            // The offset refers to stored string data, so it is resolved with ExtractString rather
            // than ExtractInt.
            this.m_UIName = DBCUtil.ExtractString(table, record.UINameOffset, "");
            this.m_Currency = DBCUtil.ExtractInt(table, record.CurrencyOffset, 0);
            this.m_CurrencySprite = DBCUtil.ExtractString(table, record.CurrencySpriteOffset, "");
            this.m_NpcType = DBCUtil.ExtractInt(table, record.NpcTypeOffset, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] arr;
            ClickNpcRecord record;
            record = new ClickNpcRecord();
            record.LinkIdOffset = DBCUtil.SetValue<int>(table, this.m_LinkId, 0);
            record.StoryIdOffset = DBCUtil.SetValue<int>(table, this.m_StoryId, 0);
            // Strings go through SetValue<string>, which also returns an int offset for the
            // record.
            record.UINameOffset = DBCUtil.SetValue<string>(table, this.m_UIName, "");
            record.CurrencyOffset = DBCUtil.SetValue<int>(table, this.m_Currency, 0);
            record.CurrencySpriteOffset = DBCUtil.SetValue<string>(table, this.m_CurrencySprite, "");
            record.NpcTypeOffset = DBCUtil.SetValue<int>(table, this.m_NpcType, 0);
            arr = ClickNpcConfig.RecordToBytes(record);
            table.Records.Add(arr);
        }

        /// <summary>
        /// Rows are identified by m_LinkId.
        /// </summary>
        public int GetId()
        {
            return this.m_LinkId;
        }
    }
}
