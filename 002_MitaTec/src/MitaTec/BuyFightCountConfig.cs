/*
 * Holds one price row for buying challenge counts: its id, the gold cost and the VIP level
 * required, each defaulting to 0. The three values travel the same way in both directions: they
 * are read from named text columns or from handles in a binary record, and written back through
 * DBCUtil.SetValue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 购买挑战次数的价格表。列名在隐藏字串里，见 BuyFightCountConfigProvider。
    /// </summary>
    public sealed class BuyFightCountConfig : IData2
    {
        public int Id = 0;
        public int CostGold = 0;
        public int RequireVipLevel = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            CostGold = DBCUtil.ExtractNumeric<int>(node, "CostGold", 0);
            RequireVipLevel = DBCUtil.ExtractNumeric<int>(node, "RequireVipLevel", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BuyFightCountConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            CostGold = DBCUtil.ExtractInt(table, record.CostGoldValue, 0);
            // Each handle is resolved with the default 0, matching the default that AddToBinary
            // passes when storing.
            RequireVipLevel = DBCUtil.ExtractInt(table, record.RequireVipLevelValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BuyFightCountConfigRecord record = new BuyFightCountConfigRecord();
            // The struct fields are filled one by one here, and GetBytes then copies the struct's
            // layout byte for byte. CollectDataFromBinary reads the same positions back.
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.CostGoldValue = DBCUtil.SetValue(table, CostGold, 0);
            record.RequireVipLevelValue = DBCUtil.SetValue(table, RequireVipLevel, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BuyFightCountConfigRecord
        {
            /// <summary>
            /// Three ints laid out in sequence make each record 12 bytes: IdValue at offset 0,
            /// CostGoldValue at 4 and RequireVipLevelValue at 8.
            /// </summary>
            internal int IdValue;
            internal int CostGoldValue;
            internal int RequireVipLevelValue;
        }

        private static unsafe BuyFightCountConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(BuyFightCountConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(BuyFightCountConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(BuyFightCountConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(BuyFightCountConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
