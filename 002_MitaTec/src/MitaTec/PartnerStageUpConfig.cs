/*
 * Holds one row of the partner stage-up table and moves it between three forms: a named-column
 * text row, a fixed-size binary record, and the public fields. Text rows are read by column name,
 * with 0 as the fallback for each column. A binary record is copied byte for byte into a private
 * struct. Each int in that struct is passed back to DBCUtil together with the table to recover the
 * field value. AddToBinary goes the other way: it fills that struct from DBCUtil.SetValue results
 * and appends its bytes to table.Records.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class PartnerStageUpConfig : IData2
    {
        /// <summary>
        /// Sequential layout puts the four ints at offsets 0, 4, 8 and 12, 16 bytes in all, so
        /// reordering or adding fields changes how stored records are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct PartnerStageUpRecord
        {
            internal int RecordId;
            internal int RecordLevel;
            internal int RecordItemCost;
            internal int RecordGoldCost;
        }

        public int Id;
        public int Level;
        public int ItemCost;
        public int GoldCost;
        
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            Level = DBCUtil.ExtractNumeric<int>(node, "level", 0);
            ItemCost = DBCUtil.ExtractNumeric<int>(node, "ItemCost", 0);
            GoldCost = DBCUtil.ExtractNumeric<int>(node, "GoldCost", 0);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PartnerStageUpRecord cd = DetilBinaryData(table, index);
            Id = DBCUtil.ExtractInt(table, cd.RecordId, 0);
            Level = DBCUtil.ExtractInt(table, cd.RecordLevel, 0);
            ItemCost = DBCUtil.ExtractInt(table, cd.RecordItemCost, 0);
            GoldCost = DBCUtil.ExtractInt(table, cd.RecordGoldCost, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            PartnerStageUpRecord cd = new PartnerStageUpRecord
            {
                RecordId = DBCUtil.SetValue(table, Id, 0),
                RecordLevel = DBCUtil.SetValue(table, Level, 0),
                RecordItemCost = DBCUtil.SetValue(table, ItemCost, 0),
                RecordGoldCost = DBCUtil.SetValue(table, GoldCost, 0),
            };
            table.Records.Add(GetArrayFromData(cd));
        }

        public int GetId()
        {
            return Id;
        }

        unsafe PartnerStageUpRecord DetilBinaryData(BinaryTable table, int recordIndex)
        {
            byte[] data = table.Records[recordIndex];
            // Pinning keeps the pointer valid while the first 16 bytes are copied into a struct;
            // the stored array must be at least that long.
            fixed (byte* record = data)
            {
                return *((PartnerStageUpRecord*)record);
            }
        }

        static unsafe byte[] GetArrayFromData(PartnerStageUpRecord cd)
        {
            // The array is sized from the struct itself, so it always matches what DetilBinaryData
            // later reads back.
            byte[] data = new byte[sizeof(PartnerStageUpRecord)];
            fixed (byte* record = data)
            {
                PartnerStageUpRecord* node = (PartnerStageUpRecord*)record;
                *node = cd;
            }
            return data;
        }
    }
}
