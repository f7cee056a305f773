/*
 * Describes one exchange-shop button configuration: an id plus six lists, read from a text-table
 * row or a binary record and written back by AddToBinary. Unlike the shop entry there is no
 * post-collection step, so each field holds exactly what DBCUtil returned. Five of the lists hold
 * ints and m_ShowButtonName holds strings. Each list takes one int slot in the 28-byte binary
 * record.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using StringTable;

namespace MitaTec
{
    public sealed class ExchangeShopButtonConfig : IData2
    {
        public int m_Id;
        /// <summary>
        /// Every list is read and written with a null default, and DBCUtil, not this class, decides
        /// what a missing or empty column produces.
        /// </summary>
        public List<int> m_ShowButton;
        public List<int> m_ShowAndLightButton;
        /// <summary>
        /// This is the only string list. Both paths use ExtractStringList or a string[] default for
        /// it, so its element type has to stay string in both directions.
        /// </summary>
        public List<string> m_ShowButtonName;
        public List<int> m_ClickShopId;
        public List<int> m_ShowRedPoint;
        public List<int> m_VipLimit;

        private static readonly string NODE_NAME_Id                 = Strings.Get(56980);
        private static readonly string NODE_NAME_ShowButton         = Strings.Get(78236);
        private static readonly string NODE_NAME_ShowAndLightButton = Strings.Get(78260);
        private static readonly string NODE_NAME_ShowButtonName     = Strings.Get(78300);
        private static readonly string NODE_NAME_ClickShopId        = Strings.Get(78332);
        private static readonly string NODE_NAME_ShowRedPoint       = Strings.Get(78358);
        private static readonly string NODE_NAME_VipLimit           = Strings.Get(78138);

        /// <summary>
        /// Reads the id and the six lists by column name and returns true. The lengths of the lists
        /// are not compared with each other.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_Id                        = DBCUtil.ExtractNumeric<int>    (node, NODE_NAME_Id,                  0);
            this.m_ShowButton                = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_ShowButton,          (int[])null);
            this.m_ShowAndLightButton        = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_ShowAndLightButton,  (int[])null);
            this.m_ShowButtonName            = DBCUtil.ExtractStringList      (node, NODE_NAME_ShowButtonName,      (string[])null);
            this.m_ClickShopId               = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_ClickShopId,         (int[])null);
            this.m_ShowRedPoint              = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_ShowRedPoint,        (int[])null);
            this.m_VipLimit                  = DBCUtil.ExtractNumericList<int>(node, NODE_NAME_VipLimit,            (int[])null);                
            return true;
        }

        /// <summary>
        /// The binary counterpart of CollectDataFromDBC, reading each slot in the struct's field
        /// order with the same defaults.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExchangeShopButtonRecord buffer = GetRecord(table,index);

            m_Id                         = DBCUtil.ExtractInt(table,buffer.Id,0);
            m_ShowButton                 = DBCUtil.ExtractIntList(table,buffer.ShowButton,null);
            m_ShowAndLightButton         = DBCUtil.ExtractIntList(table,buffer.ShowAndLightButton,null);
            m_ShowButtonName             = DBCUtil.ExtractStringList(table,buffer.ShowButtonName,(string[])null);
            m_ClickShopId                = DBCUtil.ExtractIntList(table,buffer.ClickShopId,null);
            m_ShowRedPoint               = DBCUtil.ExtractIntList(table,buffer.ShowRedPoint,null);
            m_VipLimit                   = DBCUtil.ExtractIntList(table,buffer.VipLimit,null);              
            return true;
        }

        /// <summary>
        /// Appends one 28-byte record, so its index is the record count before the call.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ExchangeShopButtonRecord record = new ExchangeShopButtonRecord
            {
                Id                    = DBCUtil.SetValue(table, m_Id,                    0),
                ShowButton            = DBCUtil.SetValue(table, m_ShowButton,            (int[])null),
                ShowAndLightButton    = DBCUtil.SetValue(table, m_ShowAndLightButton,    (int[])null),
                ShowButtonName        = DBCUtil.SetValue(table, m_ShowButtonName,        (string[])null),
                ClickShopId           = DBCUtil.SetValue(table, m_ClickShopId,           (int[])null),
                ShowRedPoint          = DBCUtil.SetValue(table, m_ShowRedPoint,          (int[])null),
                VipLimit              = DBCUtil.SetValue(table, m_VipLimit,              (int[])null),

            };
            byte[] buffer = StructToBytes(record);
            table.Records.Add(buffer);
        }

        #region IData2 成员
        public int GetId()
        {
            return this.m_Id;
        }
        #endregion

        #region Misc

        /// <summary>
        /// Seven sequential ints make a 28-byte record. Field order is the byte layout that
        /// GetRecord and StructToBytes share, so reordering breaks tables already written.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct ExchangeShopButtonRecord
        {
            internal int Id;
            internal int ShowButton;
            internal int ShowAndLightButton;
            internal int ShowButtonName;
            internal int ClickShopId;
            internal int ShowRedPoint;
            internal int VipLimit;
        }

        /// <summary>
        /// Copies a record out of the pinned array through a pointer. The array must hold at least
        /// 28 bytes, because no length check is made.
        /// </summary>
        private ExchangeShopButtonRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    ExchangeShopButtonRecord* record_ptr = (ExchangeShopButtonRecord*)ptr;
                    return *record_ptr;
                }
            }
        }

        /// <summary>
        /// The inverse of GetRecord. It allocates exactly 28 bytes and writes the struct into them
        /// through a pinned pointer.
        /// </summary>
        private static unsafe byte[] StructToBytes(ExchangeShopButtonRecord structObj)
        {
            int size = sizeof(ExchangeShopButtonRecord);
            byte[] bytes = new byte[size];
            unsafe
            {
                fixed (byte* ptr = bytes)
                {
                    ExchangeShopButtonRecord* record_ptr = (ExchangeShopButtonRecord*)ptr;
                     *record_ptr = structObj;
                }
            }
            return bytes;
        }
        #endregion
    }
}
