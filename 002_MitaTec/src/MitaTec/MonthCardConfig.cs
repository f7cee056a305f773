/*
 * Holds one month card row with four integer values and converts it between a DBC row, a 16-byte
 * binary record and its public fields. CollectDataFromDBC and CollectDataFromBinary fill the
 * fields, AddToBinary does the reverse by appending encoded bytes to a BinaryTable, and GetId
 * returns Id.
 */
using System;
using System.Runtime.InteropServices;
using MitaTec;
using StrLine = System.String;
namespace MitaTec
{
    //月卡配置
    [StructLayout(LayoutKind.Sequential)]
    sealed public class MonthCardConfig : IData2
    {
        public int Id;
        public int Duration;
        public int Price;
        public int Diamond;

        /// <summary>
        /// Four ints in sequence, 4 × 4 = 16 bytes. Their order must match existing binary data,
        /// and these field names are used only inside this class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 0)]
        struct MonthCardRecord
        {
            public int Id8;
            public int Duration2;
            public int Price2;
            public int Diamond3;
        }

        public bool CollectDataFromDBC(DBC_Row node)
        {

            Id = DBCUtil.ExtractNumeric<int>(node, "col1", 0);
            // Duration falls back to 30 here, when decoding and when encoding, while the other
            // three values fall back to 0.
            Duration = DBCUtil.ExtractNumeric<int>(node, "col2", 30);
            Price = DBCUtil.ExtractNumeric<int>(node, "col3", 0);
            Diamond = DBCUtil.ExtractNumeric<int>(node, "col4", 0);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var src = _FromBytes(table, index);

            Id = DBCUtil.ExtractInt(table, src.Id8, 0);
            Duration = DBCUtil.ExtractInt(table, src.Duration2, 30);
            Price = DBCUtil.ExtractInt(table, src.Price2, 0);
            Diamond = DBCUtil.ExtractInt(table, src.Diamond3, 0);


            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            MonthCardRecord p = new MonthCardRecord
            {
                Id8 = DBCUtil.SetValue(table, Id, 0),
                Duration2 = DBCUtil.SetValue(table, Duration, 30),
                Price2 = DBCUtil.SetValue(table, Price, 0),
                Diamond3 = DBCUtil.SetValue(table, Diamond, 0)
            };

            var bytes = _GetBytes(p);
            table.Records.Add(bytes);
        }

        public int GetId() { return this.Id; }
        /// <summary>
        /// Copies the first 16 bytes of Records[index] out as a record, so each stored entry must
        /// be at least that long, as _GetBytes makes it.
        /// </summary>
        unsafe MonthCardRecord _FromBytes(BinaryTable table, int index)
        {
            var bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(MonthCardRecord*)p;
            }
        }

        unsafe static byte[] _GetBytes(MonthCardRecord p)
        {
            byte[] destBytes = new byte[sizeof(MonthCardRecord)];
            fixed (byte* destBuf = destBytes)
            {
                var dest = (MonthCardRecord*)destBuf;
                *dest = p;
            }
            return destBytes;
        }
    }
}
