/*
 * Holds one lottery pool entry: an item with its count, order, weight, open level, roll count and
 * a flag. It fills itself from a DBC row by column name or from a binary table record, and
 * AddToBinary writes it back. RollNum passes an extra argument of 1 on all three paths. FlareLight
 * goes through the bool overloads of ExtractBool and SetValue and is stored as an int in the
 * binary struct. The struct order, the reads and the writes must change together.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
	// 抽卡奖池配置表格
	// ID,ItemId,ItemNum,Order,Weight,OpenLevel,RollNum,FlareLight
	public sealed class LotteryPoolConfig : IData2
    {
        #region "CollectDataFromDBC"
        public int Id;
        public int ItemId;
        public int ItemNum;
        public int Order;
        public int Weight;
        public int OpenLevel;
        public int RollNum;
        public bool FlareLight;
        public int UseDays;

        /// <summary>
        /// Reads each listed column by name and always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID");
            ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId");
            ItemNum = DBCUtil.ExtractNumeric<int>(node, "ItemNum");
            Order = DBCUtil.ExtractNumeric<int>(node, "Order");
            Weight = DBCUtil.ExtractNumeric<int>(node, "Weight");
            OpenLevel = DBCUtil.ExtractNumeric<int>(node, "OpenLevel");
            RollNum = DBCUtil.ExtractNumeric<int>(node, "RollNum", 1);
            FlareLight = DBCUtil.ExtractBool(node, "FlareLight");

            return true;
        }
        #endregion

        #region "CollectDataFromBinary"
        /// <summary>
        /// Eight ints in declared order, so each record is 32 bytes; FlareLight takes an int slot,
        /// which keeps every field the same width.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BinLayout
        {
            internal int Id;
            internal int ItemId;
            internal int ItemNum;
            internal int Order;
            internal int Weight;
            internal int OpenLevel;
            internal int RollNum;
            internal int FlareLight;
        };

        /// <summary>
        /// Copies the first 32 bytes of the pinned record out as one struct, so a record must be at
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

        /// <summary>
        /// Writes the struct into a new array of exactly its own size through a pinned pointer.
        /// </summary>
        private static unsafe byte[] ToBytes(BinLayout data)
        {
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
            ItemId = DBCUtil.ExtractInt(table, data.ItemId);
            ItemNum = DBCUtil.ExtractInt(table, data.ItemNum);
            Order = DBCUtil.ExtractInt(table, data.Order);
            Weight = DBCUtil.ExtractInt(table, data.Weight);
            OpenLevel = DBCUtil.ExtractInt(table, data.OpenLevel);
            RollNum = DBCUtil.ExtractInt(table, data.RollNum, 1);
            // The stored int goes back through ExtractBool with the table, the counterpart of the
            // SetValue call on the bool in AddToBinary.
            FlareLight = DBCUtil.ExtractBool(table, data.FlareLight);

            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BinLayout data = new BinLayout
            {
                Id = DBCUtil.SetValue(table, Id),
                ItemId = DBCUtil.SetValue(table, ItemId),
                ItemNum = DBCUtil.SetValue(table, ItemNum),
                Order = DBCUtil.SetValue(table, Order),
                Weight = DBCUtil.SetValue(table, Weight),
                OpenLevel = DBCUtil.SetValue(table, OpenLevel),
                RollNum = DBCUtil.SetValue(table, RollNum, 1),
                FlareLight = DBCUtil.SetValue(table, FlareLight),
            };

            byte[] bytes = ToBytes(data);

            // Appends one record to the end of table.Records, and CollectDataFromBinary reads it
            // back by that position.
            table.Records.Add(bytes);
        }
        #endregion

        public int GetId()
        {
            return Id;
        }
    }
}
