/*
 * Holds one row of a lottery activity time table, with the start and end dates kept as separate
 * year, month and day ints. It fills itself from a DBC row by column name or from a binary table
 * record. Month and day fields pass an extra argument of 1 on every path, to ExtractNumeric,
 * ExtractInt and SetValue alike, while Id and the years pass none. A change to one path has to be
 * mirrored in the other two so that a table written by AddToBinary reads back the same.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
	// 抽卡活动时间表格
	// ID,StartYear,StartMonth,StartDay,EndYear,EndMonth,EndDay
	public sealed class LotteryActivityTimeConfig : IData2
    {
        #region "CollectDataFromDBC"
        public int Id;
        public int StartYear;
        public int StartMonth;
        public int StartDay;
        public int EndYear;
        public int EndMonth;
        public int EndDay;

        /// <summary>
        /// Copies the columns as read, with no range check on months or days and no comparison
        /// between the two dates, and always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID");
            StartYear = DBCUtil.ExtractNumeric<int>(node, "StartYear");
            StartMonth = DBCUtil.ExtractNumeric<int>(node, "StartMonth", 1);
            StartDay = DBCUtil.ExtractNumeric<int>(node, "StartDay", 1);
            EndYear = DBCUtil.ExtractNumeric<int>(node, "EndYear");
            EndMonth = DBCUtil.ExtractNumeric<int>(node, "EndMonth", 1);
            EndDay = DBCUtil.ExtractNumeric<int>(node, "EndDay", 1);

            return true;
        }
        #endregion

        #region "CollectDataFromBinary"
        /// <summary>
        /// LayoutKind.Sequential keeps these fields in declared order. Every field is an int, and
        /// ToBytes and FromBytes share this same struct, so a read and a write agree on the layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BinLayout
        {
            /// <summary>
            /// Seven ints, so each record is 28 bytes.
            /// </summary>
            internal int Id;
            internal int StartYear;
            internal int StartMonth;
            internal int StartDay;
            internal int EndYear;
            internal int EndMonth;
            internal int EndDay;
        };

        /// <summary>
        /// Copies the first 28 bytes of the pinned record out as one struct, so a record must be at
        /// least that long.
        /// </summary>
        private static unsafe BinLayout FromBytes(byte[] bytes)
        {
            BinLayout data;
            fixed (byte* pbyte = bytes)
            {
                BinLayout* pBinData = (BinLayout*)pbyte;
                data = *pBinData;
            }

            return data;
        }

        private static unsafe byte[] ToBytes(BinLayout data)
        {
            // Sized to one struct, 28 bytes, so every record this writes can be read back by
            // FromBytes.
            byte[] bytes = new byte[sizeof(BinLayout)];

            fixed (byte* pbyte = bytes)
            {
                BinLayout* pBinData = (BinLayout*)pbyte;
                *pBinData = data;
            }

            return bytes;
        }


        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinLayout data = FromBytes(table.Records[index]);

            Id = DBCUtil.ExtractInt(table, data.Id);
            StartYear = DBCUtil.ExtractInt(table, data.StartYear);
            // The extra 1 here matches the one passed for StartMonth in CollectDataFromDBC and
            // AddToBinary, so all three paths treat the column the same way.
            StartMonth = DBCUtil.ExtractInt(table, data.StartMonth, 1);
            StartDay = DBCUtil.ExtractInt(table, data.StartDay, 1);
            EndYear = DBCUtil.ExtractInt(table, data.EndYear);
            EndMonth = DBCUtil.ExtractInt(table, data.EndMonth, 1);
            EndDay = DBCUtil.ExtractInt(table, data.EndDay, 1);

            return true;
        }

        /// <summary>
        /// Appends one record to the end of table.Records, and CollectDataFromBinary later reads
        /// that record back by its position in the list.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BinLayout data = new BinLayout
            {
                Id = DBCUtil.SetValue(table, Id),
                StartYear = DBCUtil.SetValue(table, StartYear),
                StartMonth = DBCUtil.SetValue(table, StartMonth, 1),
                StartDay = DBCUtil.SetValue(table, StartDay, 1),
                EndYear = DBCUtil.SetValue(table, EndYear),
                EndMonth = DBCUtil.SetValue(table, EndMonth, 1),
                EndDay = DBCUtil.SetValue(table, EndDay, 1),
            };

            byte[] bytes = ToBytes(data);

            table.Records.Add(bytes);
        }
        #endregion

        public int GetId()
        {
            return Id;
        }
    }
}
