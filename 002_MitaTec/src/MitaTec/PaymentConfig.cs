/*
 * Holds one row of the payment table: ids, a register id string, display name, price, type, number
 * and first-buy reward. It converts between a named-column text row, a fixed-size binary record
 * and these public fields. In the binary form every field is a 4-byte slot. String fields go
 * through DBCUtil with the table instead of sitting in the record. Price travels as a float in
 * both directions, while all other numbers go through the int paths.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class PaymentConfig : IData2
    {
        /// <summary>
        /// Seven ints and one float in sequential order make a 32-byte record with RecordPrice at
        /// offset 16; the field order must match how records were written.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct PaymentRecord
        {
            internal int RecordId;
            internal int RecordRegisterId;
            internal int RecordIndex;
            internal int RecordName;
            internal float RecordPrice;
            internal int RecordType;
            internal int RecordNumber;
            internal int RecordFirstBuyReward;
        }

        public int Id;
        public string RegisterId;
        public int Index;
        public string Name;
        public float Price;
        public int Type;
        public int Number;
        public int FirstBuyReward;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            // String columns fall back to an empty string rather than null when DBCUtil uses the
            // default.
            RegisterId = DBCUtil.ExtractString(node, "RegisterId", "");
            Index = DBCUtil.ExtractNumeric<int>(node, "Index", 0);
            Name = DBCUtil.ExtractString(node, "Name", "");
            Price = DBCUtil.ExtractNumeric<float>(node, "Price", 0f);
            Type = DBCUtil.ExtractNumeric<int>(node, "Type", 0);
            Number = DBCUtil.ExtractNumeric<int>(node, "Number", 0);
            FirstBuyReward = DBCUtil.ExtractNumeric<int>(node, "FirstBuyReward", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PaymentRecord cd = DetilBinaryData(table, index);
            Id = DBCUtil.ExtractInt(table, cd.RecordId, 0);
            // Only an int is stored for each string in the record; ExtractString resolves it
            // against the table, so record and table must come from the same file.
            RegisterId = DBCUtil.ExtractString(table, cd.RecordRegisterId, "");
            Index = DBCUtil.ExtractInt(table, cd.RecordIndex, 0);
            Name = DBCUtil.ExtractString(table, cd.RecordName, "");
            Price = DBCUtil.ExtractFloat(table, cd.RecordPrice, 0f);
            Type = DBCUtil.ExtractInt(table, cd.RecordType, 0);
            Number = DBCUtil.ExtractInt(table, cd.RecordNumber, 0);
            FirstBuyReward = DBCUtil.ExtractInt(table, cd.RecordFirstBuyReward, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            PaymentRecord cd = new PaymentRecord
            {
                RecordId = DBCUtil.SetValue(table, Id, 0),
                RecordRegisterId = DBCUtil.SetValue(table, RegisterId, ""),
                RecordIndex = DBCUtil.SetValue(table, Index, 0),
                RecordName = DBCUtil.SetValue(table, Name, ""),
                RecordPrice = DBCUtil.SetValue(table, Price, 0f),
                RecordType = DBCUtil.SetValue(table, Type, 0),
                RecordNumber = DBCUtil.SetValue(table, Number, 0),
                RecordFirstBuyReward = DBCUtil.SetValue(table, FirstBuyReward, 0),
            };
            table.Records.Add(GetArrayFromData(cd));
        }

        public int GetId()
        {
            return Id;
        }

        unsafe PaymentRecord DetilBinaryData(BinaryTable table, int recordIndex)
        {
            byte[] data = table.Records[recordIndex];
            fixed (byte* record = data)
            {
                // The array is pinned while its first 32 bytes are reinterpreted as a
                // PaymentRecord and copied out.
                return *((PaymentRecord*)record);
            }
        }

        static unsafe byte[] GetArrayFromData(PaymentRecord cd)
        {
            byte[] data = new byte[sizeof(PaymentRecord)];
            fixed (byte* record = data)
            {
                PaymentRecord* node = (PaymentRecord*)record;
                *node = cd;
            }
            return data;
        }
    }
}
