/*
 * Holds one row of the stamina price table, an id and a gold cost, and moves it between three
 * forms. CollectDataFromDBC reads a text table row by column name, CollectDataFromBinary reads a
 * binary table record, and AddToBinary writes the row back into a binary table. The binary path
 * goes through a private struct of two ints in sequential layout, copied to and from the record's
 * byte array by pointer casts. That struct and both binary methods must therefore stay in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 购买体力的价格表，按购买次数取。
    /// </summary>
    public sealed class BuyStaminaConfig : IData2
    {
        public int m_Id = 0;
        public int m_CostGold = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_CostGold = DBCUtil.ExtractNumeric<int>(node, "CostGold", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BuyStaminaConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_CostGold = DBCUtil.ExtractInt(table, record.CostGoldValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BuyStaminaConfigRecord record = new BuyStaminaConfigRecord();
            // Values are stored in the same order CollectDataFromBinary reads them back, and each
            // stored int is what SetValue returned for that value.
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.CostGoldValue = DBCUtil.SetValue(table, m_CostGold, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BuyStaminaConfigRecord
        {
            internal int IdValue;
            internal int CostGoldValue;
        }

        /// <summary>
        /// Reinterprets the stored bytes as the struct, so the array at this index must hold at
        /// least sizeof of the struct, 8 bytes for two ints, as GetBytes writes.
        /// </summary>
        private static unsafe BuyStaminaConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(BuyStaminaConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(BuyStaminaConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(BuyStaminaConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(BuyStaminaConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
