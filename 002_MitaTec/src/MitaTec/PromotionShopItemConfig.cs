/*
 * Describes one item of the promotion shop, with purchase limits, price, discount, level and VIP
 * requirements and a sale window, and provides a singleton that loads all such items. A row comes
 * either from a named-column text DBC row or from a packed binary record whose int members DBCUtil
 * resolves against the owning table. Both load paths call Init last, which parses the raw window
 * strings into ItemOpenTime and ItemCloseTime. AddToBinary writes the raw strings and every other
 * field back as one Data_Define record, so a binary table built with it loads through the same
 * path.
 */
using System.Collections.Generic;
using System;

namespace MitaTec
{
    /// <summary>
    /// PromotionShopItem
    /// </summary>
    public sealed class PromotionShopItemConfig : IData2
    {
        /// <summary>
        /// Falls back to 0 when the column is absent. The shop table's Id falls back to 1 instead.
        /// </summary>
        public int Id;

        /// <summary>
        /// Item id list. Like ItemsNum below, it gets null as the fallback when the column is
        /// missing, so it can be null.
        /// </summary>
        public List<int> ItemIds;
        public string ItemName; // 名称
        public string Icon; // 资源地址
        public int DayLimit;
        public int TotalLimit;
        public int Price;
        public int Discount;
        public List<int> ItemsNum;
        public int LevelLimit;
        public int VipLimit;
        /// <summary>
        /// Raw yyyyMMddHHmmss text for the sale window. This string, not the parsed DateTime, is
        /// what AddToBinary stores.
        /// </summary>
        public string m_ItemOpenTime;
        public string m_ItemCloseTime;

        // 解析后获得的数据
        public DateTime ItemOpenTime;
        public DateTime ItemCloseTime;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            this.ItemIds = DBCUtil.ExtractNumericList<int>(node, "ItemIds", null);
            this.ItemName = DBCUtil.ExtractString(node, "ItemName", "");
            this.Icon = DBCUtil.ExtractString(node, "Icon", "");
            this.DayLimit = DBCUtil.ExtractNumeric<int>(node, "DayLimit", 0);
            this.TotalLimit = DBCUtil.ExtractNumeric<int>(node, "TotalLimit", 0);
            this.Price = DBCUtil.ExtractNumeric<int>(node, "Price", 0);
            this.Discount = DBCUtil.ExtractNumeric<int>(node, "Discount", 0);
            this.ItemsNum = DBCUtil.ExtractNumericList<int>(node, "ItemsNum", null);
            this.LevelLimit = DBCUtil.ExtractNumeric<int>(node, "LevelLimit", 0);
            this.VipLimit = DBCUtil.ExtractNumeric<int>(node, "VipLimit", 0);
            this.m_ItemOpenTime = DBCUtil.ExtractString(node, "ItemOpenTime", "");
            this.m_ItemCloseTime = DBCUtil.ExtractString(node, "ItemCloseTime", "");
            
            // Parsing comes last, once both raw strings are set. An empty or malformed value makes
            // ParseExact throw FormatException, so the row fails to load rather than carrying a
            // default window.
            Init();
            return true;
        }


        public bool CollectDataFromBinary(BinaryTable table, Int32 index)
        {
            // Copies the record at index into a local struct. Every member is then resolved back
            // into a field through DBCUtil with the same fallbacks the text path uses.
            Data_Define data = GetData(table, index);
            this.Id = DBCUtil.ExtractInt(table, data.Id, 0);
            this.ItemIds = DBCUtil.ExtractIntList(table, data.ItemIds, null);
            this.ItemName = DBCUtil.ExtractString(table, data.ItemName, "");
            this.Icon = DBCUtil.ExtractString(table, data.Icon, "");
            this.DayLimit = DBCUtil.ExtractInt(table, data.DayLimit, 0);
            this.TotalLimit = DBCUtil.ExtractInt(table, data.TotalLimit, 0);
            this.Price = DBCUtil.ExtractInt(table, data.Price, 0);
            this.Discount = DBCUtil.ExtractInt(table, data.Discount, 0);
            this.ItemsNum = DBCUtil.ExtractIntList(table, data.ItemsNum, null);
            this.LevelLimit = DBCUtil.ExtractInt(table, data.LevelLimit, 0);
            this.VipLimit = DBCUtil.ExtractInt(table, data.VipLimit, 0);
            // The record members for the window are named ItemOpenTime and ItemCloseTime, the same
            // members AddToBinary fills from m_ItemOpenTime and m_ItemCloseTime.
            this.m_ItemOpenTime = DBCUtil.ExtractString(table, data.ItemOpenTime, "");
            this.m_ItemCloseTime = DBCUtil.ExtractString(table, data.ItemCloseTime, "");

            Init();
            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            Data_Define data = new Data_Define();
            // Field order here does not affect the layout, but every Data_Define member must be
            // assigned, or it stays 0 in the written record.
            data.Id = DBCUtil.SetValue(table, this.Id, 0);
            data.ItemIds = DBCUtil.SetValue(table, ItemIds, null);
            data.ItemName = DBCUtil.SetValue(table, ItemName, "");
            data.Icon = DBCUtil.SetValue(table, Icon, "");
            data.DayLimit = DBCUtil.SetValue(table, DayLimit, 0);
            data.TotalLimit = DBCUtil.SetValue(table, TotalLimit, 0);
            data.Price = DBCUtil.SetValue(table, Price, 0);
            data.Discount = DBCUtil.SetValue(table, Discount, 0);
            data.ItemsNum = DBCUtil.SetValue(table, ItemsNum, null);
            data.LevelLimit = DBCUtil.SetValue(table, LevelLimit, 0);
            data.VipLimit = DBCUtil.SetValue(table, VipLimit, 0);
            data.ItemOpenTime = DBCUtil.SetValue(table, m_ItemOpenTime, "");
            data.ItemCloseTime = DBCUtil.SetValue(table, m_ItemCloseTime, "");
            // Packs the struct into a new byte array and adds it as the next record of the table.
            byte[] bytes = SetData(data);
            table.Records.Add(bytes);
        }

        //--------------------------

        public int GetId() { return this.Id; }

        //--------------------------
        // 二进制数据定义
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        struct Data_Define
        {
            /// <summary>
            /// Thirteen 4-byte members make a 52-byte record. Member order is the binary layout, so
            /// changing it breaks reading records written with the old order.
            /// </summary>
            public int Id;
            public int ItemIds;
            public int ItemName;
            public int Icon; // 资源地址
            public int DayLimit;
            public int TotalLimit;
            public int Price;
            public int Discount;
            public int ItemsNum;
            public int LevelLimit;
            public int VipLimit;
            public int ItemOpenTime;
            public int ItemCloseTime;
        };

        //--------------------------

        private unsafe Data_Define GetData(BinaryTable table, Int32 index)
        {
            // Indexing past the end of Records throws before any pointer work. A record shorter
            // than 52 bytes is read past its end by the cast below.
            byte[] bytes = table.Records[index];
            // Pinning keeps the array in place while the pointer is used. The dereference copies
            // the whole struct out before the pin is released.
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                return *pDBCMD;
            }
        }

        private static unsafe byte[] SetData(Data_Define data)
        {
            // One struct's worth of bytes, 52 here, so each record holds exactly one item.
            byte[] bytes = new byte[sizeof(Data_Define)];
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                *pDBCMD = data;
            }
            return bytes;
        }

        void Init()
        {
            // Both times use the 14-digit year-to-second pattern with the current culture. The
            // resulting DateTime values carry no time zone of their own.
            ItemOpenTime = DateTime.ParseExact(this.m_ItemOpenTime, "yyyyMMddHHmmss", null);
            ItemCloseTime = DateTime.ParseExact(this.m_ItemCloseTime, "yyyyMMddHHmmss", null);
        }
    }

    public sealed class PromotionShopItemConfigProvider
    {
        #region members
        //-----------------------
        DataDictionaryMgr2<PromotionShopItemConfig> m_PromotionShopItemConfigMgr;    // PromotionShopItem
        #endregion

        //--------------------------

        public void LoadForServer()
        {
            this.Load("Database/C_PromotionShopItem");
        }

        //--------------------

        public void Load(string file)
        {
            // A valid binary file at the absolute path is loaded as binary, anything else as a
            // text DBC. In both cases the relative path goes to the manager.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_PromotionShopItemConfigMgr.CollectDataFromBinary(file);
            else
                this.m_PromotionShopItemConfigMgr.CollectDataFromDBC(file);
            return;
        }
        //--------------------------

        public void Save(string file)
        {
        }

        //--------------------------

        public void Clear()
        {
            m_PromotionShopItemConfigMgr.Clear();
            return;
        }

        //--------------------------

        public DataDictionaryMgr2<PromotionShopItemConfig> PromotionShopItemConfigMgr
        {
            get
            {
                return this.m_PromotionShopItemConfigMgr;
            }
        }

        //--------------------------

        public int GetPromotionShopItemConfigCount()
        {
            return this.m_PromotionShopItemConfigMgr.GetDataCount();
        }

        //-------------------------

        public PromotionShopItemConfig GetPromotionShopItemConfig(int id)
        {
            return this.m_PromotionShopItemConfigMgr.GetDataById(id);
        }

        //-----------------------

        public static PromotionShopItemConfigProvider Instance
        {
            get
            {
                return PromotionShopItemConfigProvider.sm_Instance;
            }
        }

        #region singletone_construct
        //----------------------
        public PromotionShopItemConfigProvider()
        {
            // Builds an empty manager. Rows only appear after Load or LoadForServer.
            this.m_PromotionShopItemConfigMgr = new DataDictionaryMgr2<PromotionShopItemConfig>();
        }

        //----------------------
        static PromotionShopItemConfigProvider()
        {
            // Creates the shared instance once, before the first access to Instance.
            PromotionShopItemConfigProvider.sm_Instance = new PromotionShopItemConfigProvider();
        }
        #endregion
        //------------------------
        #region static_members
        static PromotionShopItemConfigProvider sm_Instance;		// PromotionShopItem定义集合单例
        #endregion
    }
}
