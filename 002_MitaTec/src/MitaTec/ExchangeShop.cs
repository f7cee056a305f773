/*
 * Describes one exchange-shop entry, read either by column name from a text-table row or from a
 * 40-byte binary record, and written back into that layout by AddToBinary. Both read paths fill
 * the public m_ fields and then call PreActiveCollect, which clears m_HaveDayLimit when the day
 * limit is 0. m_Price is the only list field, but in the binary record it takes a single int slot
 * like every other field, and DBCUtil resolves that slot against the table.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using StringTable;

namespace MitaTec
{
    public sealed class ExchangeShop:IData2
    {
        public int m_Id;
        public int m_ItemId;
        public int m_DayLimit;
        /// <summary>
        /// The explicit null default is passed through to DBCUtil on both read and write, so
        /// DBCUtil decides what an empty or absent price column yields.
        /// </summary>
        public List<int> m_Price;
        public int m_ItemNum;
        public int m_Currency;
        public int m_ExchangeShopId;
        public int m_CanBuyLevel;
        public int m_VipLimit;
        public int m_Weight;
        /// <summary>
        /// Starts as true, and PreActiveCollect sets it to false only when m_DayLimit is 0. This
        /// class never sets it back to true, so an instance collected again for a row with a
        /// non-zero limit keeps false.
        /// </summary>
        public bool m_HaveDayLimit = true;

        /// <summary>
        /// Some of these column names use the same string ids as other config types, for example
        /// NODE_NAME_Id in EverydayFirstPayConfig and NODE_NAME_VipLimit in
        /// ExchangeShopButtonConfig.
        /// </summary>
        private static readonly string NODE_NAME_Id             = Strings.Get(56980);
        private static readonly string NODE_NAME_ItemId         = Strings.Get(78030);
        private static readonly string NODE_NAME_DayLimit       = Strings.Get(78046);
        private static readonly string NODE_NAME_Price          = Strings.Get(78066);
        private static readonly string NODE_NAME_ItemNum        = Strings.Get(65606);
        private static readonly string NODE_NAME_Currency       = Strings.Get(68864);
        private static readonly string NODE_NAME_ExchangeShopId = Strings.Get(78080);
        private static readonly string NODE_NAME_CanBuyLevel    = Strings.Get(78112);
        private static readonly string NODE_NAME_VipLimit       = Strings.Get(78138);
        private static readonly string NODE_NAME_Weight         = Strings.Get(57502);

        /// <summary>
        /// Each column falls back to the default given as the last argument, and the method always
        /// returns true. PreActiveCollect runs last because it reads m_DayLimit.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_Id                        = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Id,                  0);            
            this.m_ItemId                    = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_ItemId,              0);
            this.m_DayLimit                  = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_DayLimit,            0);
            this.m_Price                     = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_Price,               (int[])null);
            this.m_ItemNum                   = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_ItemNum,             0);           
            this.m_Currency                  = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Currency,            0);
            this.m_ExchangeShopId            = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_ExchangeShopId,      0);
            this.m_CanBuyLevel               = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_CanBuyLevel,         0);
            this.m_VipLimit                  = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_VipLimit,            0);
            this.m_Weight                    = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Weight,              0);                
            this.PreActiveCollect();
            return true;
        }

        #region IData 成员
        /// <summary>
        /// Uses the same fields, defaults and final step as CollectDataFromDBC, so either source
        /// leaves the instance in the same state, m_HaveDayLimit included.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExchangeShopRecord buffer = GetRecord(table,index);

            m_Id                         = DBCUtil.ExtractInt(table,buffer.Id,0);
            m_ItemId                     = DBCUtil.ExtractInt(table,buffer.ItemId,0);
            m_DayLimit                   = DBCUtil.ExtractInt(table,buffer.DayLimit,0);
            m_Price                      = DBCUtil.ExtractIntList(table,buffer.Price,null);
            m_ItemNum                    = DBCUtil.ExtractInt(table,buffer.ItemNum,0);           
            m_Currency                   = DBCUtil.ExtractInt(table,buffer.Currency,0);
            m_ExchangeShopId             = DBCUtil.ExtractInt(table,buffer.ExchangeShopId,0);
            m_CanBuyLevel                = DBCUtil.ExtractInt(table,buffer.CanBuyLevel,0);
            m_VipLimit                   = DBCUtil.ExtractInt(table,buffer.VipLimit,0);
            m_Weight                     = DBCUtil.ExtractInt(table,buffer.Weight,0);               
            this.PreActiveCollect();
            return true;
        }

        /// <summary>
        /// m_HaveDayLimit is not written, because it is recomputed from m_DayLimit whenever the
        /// record is read back. The record is appended to the table, so its index equals the
        /// previous record count.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ExchangeShopRecord record = new ExchangeShopRecord
                                      {
                                          Id                 = DBCUtil.SetValue(table, m_Id,                    0),
                                          ItemId             = DBCUtil.SetValue(table, m_ItemId,                0),
                                          DayLimit           = DBCUtil.SetValue(table, m_DayLimit,              0),
                                          Price              = DBCUtil.SetValue(table, m_Price,                 (int[])null),
                                          ItemNum            = DBCUtil.SetValue(table, m_ItemNum,               0),
                                          Currency           = DBCUtil.SetValue(table, m_Currency,              0),
                                          ExchangeShopId     = DBCUtil.SetValue(table, m_ExchangeShopId,        0),
                                          CanBuyLevel        = DBCUtil.SetValue(table, m_CanBuyLevel,           0),
                                          VipLimit           = DBCUtil.SetValue(table, m_VipLimit,              0),
                                          Weight             = DBCUtil.SetValue(table, m_Weight,                0),
                                        
                                      };
            byte[] buffer = StructToBytes(record);
            table.Records.Add(buffer);
        }
        #endregion
        #region IData2 成员
        public int GetId()
        {
            return this.m_Id;
        }
        #endregion

        #region Misc

        /// <summary>
        /// Ten sequential ints make a 40-byte record. Field order is the byte layout that GetRecord
        /// and StructToBytes share, so changing it breaks reading tables already written.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct ExchangeShopRecord
        {
            internal int Id;
            internal int ItemId;
            internal int DayLimit;
            internal int Price;
            internal int ItemNum;
            internal int Currency;
            internal int ExchangeShopId;
            internal int CanBuyLevel;
            internal int VipLimit;
            internal int Weight;
        }

        /// <summary>
        /// Copies a record out of the pinned byte array through a pointer. The array needs at least
        /// 40 bytes, because nothing checks its length.
        /// </summary>
        private ExchangeShopRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    ExchangeShopRecord* record_ptr = (ExchangeShopRecord*)ptr;
                    return *record_ptr;
                }
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(ExchangeShopRecord) bytes, 40 here, and writes the struct into
        /// them, which is the inverse of GetRecord.
        /// </summary>
        private static unsafe byte[] StructToBytes(ExchangeShopRecord structObj)
        {
            int size = sizeof(ExchangeShopRecord);
            byte[] bytes = new byte[size];
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    ExchangeShopRecord* record_ptr = (ExchangeShopRecord*)ptr;
                     *record_ptr = structObj;
                }
            }
            return bytes;
        }

        /// <summary>
        /// For example, a DayLimit of 0 sets m_HaveDayLimit to false, while a DayLimit of 5 leaves
        /// it at its current value, true on a new instance. Any non-zero value, negatives included,
        /// leaves the flag untouched.
        /// </summary>
        private void PreActiveCollect()
        {
            if(this.m_DayLimit == 0)
            {
                this.m_HaveDayLimit = false;
            }
        }
        #endregion
    }
}
