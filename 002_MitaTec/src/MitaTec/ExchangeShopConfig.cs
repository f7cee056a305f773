/*
 * Holds one exchange shop row and converts it between three forms: a text row with named columns,
 * a fixed-size binary record in a BinaryTable, and these public fields. CollectDataFromDBC reads
 * the columns by name. CollectDataFromBinary unpacks a record into the private struct and resolves
 * each of its ints through DBCUtil against the same table. AddToBinary reverses this and appends
 * one record per call. The struct's field order is the byte layout of a record, so the struct and
 * all three methods must list the same fields in the same order for a written record to read back.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class ExchangeShopConfig : IData2
    {
        /// <summary>
        /// Returned by GetId and stored in the record as a plain int. This is the value other code
        /// uses to find the row.
        /// </summary>
        public int m_Id;
        /// <summary>
        /// Read from the column "Currency", not from a column named after the field. Every list
        /// field here is given null as its fallback on read and write, so code that uses these
        /// lists should allow for null.
        /// </summary>
        public System.Collections.Generic.List<int> m_Currencys;
        public System.Collections.Generic.List<string> m_CurrencySprites;
        public System.Collections.Generic.List<int> m_RefreshCost;
        public System.Collections.Generic.List<int> m_VipRefreshLimit;
        public System.Collections.Generic.List<int> m_DynamicRefreshHour;
        public System.Collections.Generic.List<int> m_DynamicRefreshMinute;
        public int m_Num;
        public System.Collections.Generic.List<string> m_GoodsIdList;
        /// <summary>
        /// A bool here but an int in the record struct. SetValue and ExtractBool convert between
        /// the two.
        /// </summary>
        public bool m_IsBlackMarket;
        /// <summary>
        /// Ten ints in declaration order, so 10 × 4 = 40 bytes per record. The Ptr fields hold
        /// whatever SetValue returned for a list, which the matching Extract call turns back into
        /// the list. Adding, removing or reordering fields moves every later offset, and records
        /// written before the change would then load into the wrong fields.
        /// </summary>
        private struct ExchangeShopConfigStruct
        {
            internal int m_Id;
            internal int m_CurrencysPtr;
            internal int m_CurrencySpritesPtr;
            internal int m_RefreshCostPtr;
            internal int m_VipRefreshLimitPtr;
            internal int m_DynamicRefreshHourPtr;
            internal int m_DynamicRefreshMinutePtr;
            internal int m_Num;
            internal int m_GoodsIdListPtr;
            internal int m_IsBlackMarket;
        }

        /// <summary>
        /// Column names are literal strings and differ from several field names ("Currency Sprite",
        /// "GoodsId", "BlackMarket"). Renaming a field does not rename its column. The method
        /// always returns true.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Currencys = DBCUtil.ExtractNumericList<int>(node, "Currency", null);
            m_CurrencySprites = DBCUtil.ExtractStringList(node, "Currency Sprite", null);
            m_RefreshCost = DBCUtil.ExtractNumericList<int>(node, "Refresh Cost", null);
            m_VipRefreshLimit = DBCUtil.ExtractNumericList<int>(node, "Vip Refresh Limit", null);
            m_DynamicRefreshHour = DBCUtil.ExtractNumericList<int>(node, "Dynamic Refresh Hour", null);
            m_DynamicRefreshMinute = DBCUtil.ExtractNumericList<int>(node, "Dynamic Refresh Minute", null);
            m_Num = DBCUtil.ExtractNumeric<int>(node, "Num", 0);
            m_GoodsIdList = DBCUtil.ExtractStringList(node, "GoodsId", null);
            m_IsBlackMarket = DBCUtil.ExtractBool(node, "BlackMarket", false);
            return true;
        }
        /// <summary>
        /// index selects an entry in table.Records. The record is unpacked first, and then each
        /// stored int is resolved against the same table, so the table must be the one the record
        /// was read from.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExchangeShopConfigStruct _storage = get_struct(table, index);
            m_Id = DBCUtil.ExtractInt(table, _storage.m_Id, 0);
            m_Currencys = DBCUtil.ExtractIntList(table, _storage.m_CurrencysPtr, null);
            m_CurrencySprites = DBCUtil.ExtractStringList(table, _storage.m_CurrencySpritesPtr, null);
            m_RefreshCost = DBCUtil.ExtractIntList(table, _storage.m_RefreshCostPtr, null);
            m_VipRefreshLimit = DBCUtil.ExtractIntList(table, _storage.m_VipRefreshLimitPtr, null);
            m_DynamicRefreshHour = DBCUtil.ExtractIntList(table, _storage.m_DynamicRefreshHourPtr, null);
            m_DynamicRefreshMinute = DBCUtil.ExtractIntList(table, _storage.m_DynamicRefreshMinutePtr, null);
            m_Num = DBCUtil.ExtractInt(table, _storage.m_Num, 0);
            m_GoodsIdList = DBCUtil.ExtractStringList(table, _storage.m_GoodsIdListPtr, null);
            m_IsBlackMarket = DBCUtil.ExtractBool(table, _storage.m_IsBlackMarket, false);
            return true;
        }

        /// <summary>
        /// Each value is passed to SetValue with the same fallback as its Extract call, so both
        /// directions treat defaults alike. The returned ints go into the struct, and only then is
        /// the record appended.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ExchangeShopConfigStruct _storage = new ExchangeShopConfigStruct();
            _storage.m_Id = DBCUtil.SetValue(table, m_Id, 0);
            _storage.m_CurrencysPtr = DBCUtil.SetValue(table, m_Currencys, null);
            _storage.m_CurrencySpritesPtr = DBCUtil.SetValue(table, m_CurrencySprites, null);
            _storage.m_RefreshCostPtr = DBCUtil.SetValue(table, m_RefreshCost, null);
            _storage.m_VipRefreshLimitPtr = DBCUtil.SetValue(table, m_VipRefreshLimit, null);
            _storage.m_DynamicRefreshHourPtr = DBCUtil.SetValue(table, m_DynamicRefreshHour, null);
            _storage.m_DynamicRefreshMinutePtr = DBCUtil.SetValue(table, m_DynamicRefreshMinute, null);
            _storage.m_Num = DBCUtil.SetValue(table, m_Num, 0);
            _storage.m_GoodsIdListPtr = DBCUtil.SetValue(table, m_GoodsIdList, null);
            _storage.m_IsBlackMarket = DBCUtil.SetValue(table, m_IsBlackMarket, false);
            // Appends exactly one record at the end of Records, so calling this twice for the same
            // row stores it twice.
            table.Records.Add(_StructToBytes(_storage));
        }

        public int GetId()
        {
            return m_Id;
        }

        private unsafe ExchangeShopConfigStruct get_struct(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            // fixed pins the array so the garbage collector cannot move it while Marshal reads
            // from its address.
            fixed (byte* array = bytes)
            {
                IntPtr ptr = new IntPtr(array);
                return (ExchangeShopConfigStruct)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(ExchangeShopConfigStruct));
            }
        }

        private static unsafe byte[] _StructToBytes(ExchangeShopConfigStruct set)
        {
            // sizeof gives the unmanaged size of the all-int struct, 40 bytes. StructureToPtr
            // fills the pinned buffer, and false skips freeing old contents because the buffer is
            // new.
            byte[] bytes = new byte[sizeof(ExchangeShopConfigStruct)];
            fixed (byte* array = bytes)
            {
                IntPtr ptr = new IntPtr(array);
                System.Runtime.InteropServices.Marshal.StructureToPtr(set, ptr, false);
                return bytes;
            }
        }
    };
}
