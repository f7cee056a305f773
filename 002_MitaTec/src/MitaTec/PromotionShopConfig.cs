/*
 * Holds one row of the promotion shop table, plus a provider that loads every row into a
 * DataDictionaryMgr2 singleton. A row is filled either from a text DBC row, looked up by column
 * name, or from a fixed-size binary record, and both paths end in Init, which turns the raw open
 * and close strings into DateTime values. AddToBinary mirrors CollectDataFromBinary: it passes
 * each field through DBCUtil.SetValue and appends one packed Data_Define record, so the member
 * order of Data_Define defines the record layout. Callers reach rows through
 * PromotionShopConfigProvider.Instance once Load has run.
 */
using System.Collections.Generic;
using System;

namespace MitaTec
{
    /// <summary>
    /// PromotionShop
    /// </summary>
    public sealed class PromotionShopConfig : IData2
    {
        /// <summary>
        /// Falls back to 1 when the column is absent, and 1 is the id GetShopConfig asks for.
        /// </summary>
        public int Id;
        public int ShopVersion;
        public string ShopName; // 名称
        /// <summary>
        /// Raw text in yyyyMMddHHmmss form as read from the table. AddToBinary writes this string
        /// back, while OpenTime is only derived from it.
        /// </summary>
        public string m_OpenTime;
        public string m_CloseTime;
        // 全服公告
        public string Ad;
        // 初始商品
        public List<int> WarriorGoods;
        public List<int> MageGoods;
        public List<int> RougeGoods;
        public List<int> GunnerGoods;

        // 解析后获得的数据
        public DateTime OpenTime;
        public DateTime CloseTime;
        //--------------------------

        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id = DBCUtil.ExtractNumeric<int>(node, "Id", 1);
            this.ShopVersion = DBCUtil.ExtractNumeric<int>(node, "ShopVersion", 0);
            this.ShopName = DBCUtil.ExtractString(node, "ShopName", "");
            this.m_OpenTime = DBCUtil.ExtractString(node, "OpenTime", "");
            this.m_CloseTime = DBCUtil.ExtractString(node, "CloseTime", "");
            this.Ad = DBCUtil.ExtractString(node, "Ad", "");
            this.WarriorGoods = DBCUtil.ExtractNumericList<int>(node, "WarriorGoods", null);
            this.MageGoods = DBCUtil.ExtractNumericList<int>(node, "MageGoods", null);
            this.RougeGoods = DBCUtil.ExtractNumericList<int>(node, "RougeGoods", null);
            this.GunnerGoods = DBCUtil.ExtractNumericList<int>(node, "GunnerGoods", null);
            
            // Must run after the raw time strings are set. ParseExact throws FormatException on an
            // empty or malformed string, so a row without valid OpenTime and CloseTime values
            // throws here instead of returning true.
            Init();
            return true;
        }

        //--------------------------

        public bool CollectDataFromBinary(BinaryTable table, Int32 index)
        {
            // Copies the packed record at index. Its int members are handles that DBCUtil resolves
            // against the same table into numbers, strings and lists.
            Data_Define data = GetData(table, index);
            this.Id = DBCUtil.ExtractInt(table, data.Id, 1);
            this.ShopVersion = DBCUtil.ExtractInt(table, data.ShopVersion, 0);
            this.ShopName = DBCUtil.ExtractString(table, data.ShopName, "");
            this.m_OpenTime = DBCUtil.ExtractString(table, data.m_OpenTime, "");
            this.m_CloseTime = DBCUtil.ExtractString(table, data.m_CloseTime, "");
            this.Ad = DBCUtil.ExtractString(table, data.Ad, "");
            this.WarriorGoods = DBCUtil.ExtractIntList(table, data.WarriorGoods, null);
            this.MageGoods = DBCUtil.ExtractIntList(table, data.MageGoods, null);
            this.RougeGoods = DBCUtil.ExtractIntList(table, data.RougeGoods, null);
            this.GunnerGoods = DBCUtil.ExtractIntList(table, data.GunnerGoods, null);

            Init();
            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            Data_Define data = new Data_Define();
            // Each SetValue call takes the table and a field value and returns the int kept in the
            // record. The defaults match the ones used when reading, so a round trip keeps the
            // same fallbacks.
            data.Id = DBCUtil.SetValue(table, this.Id, 1);
            data.ShopVersion = DBCUtil.SetValue(table, this.ShopVersion, 0);
            data.ShopName = DBCUtil.SetValue(table, this.ShopName, "");
            data.m_OpenTime = DBCUtil.SetValue(table, this.m_OpenTime, "");
            data.m_CloseTime = DBCUtil.SetValue(table, this.m_CloseTime, "");
            data.Ad = DBCUtil.SetValue(table, this.Ad, "");
            data.WarriorGoods = DBCUtil.SetValue(table, WarriorGoods, null);
            data.MageGoods = DBCUtil.SetValue(table, MageGoods, null);
            data.RougeGoods = DBCUtil.SetValue(table, RougeGoods, null);
            data.GunnerGoods = DBCUtil.SetValue(table, GunnerGoods, null);
            // The record is appended only after all its members are set. Its position in Records
            // is the index CollectDataFromBinary later reads it back by.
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
            /// Ten 4-byte members make a 40-byte record under sequential layout. Reordering,
            /// inserting or retyping a member changes that layout, and records written with the old
            /// layout then read into the wrong members.
            /// </summary>
            public int Id;
            public int ShopVersion;
            public int ShopName; // 名称
            public int m_OpenTime;
            public int m_CloseTime;
            public int Ad;
            public int WarriorGoods;
            public int MageGoods;
            public int RougeGoods;
            public int GunnerGoods;
        };

        //--------------------------

        private unsafe Data_Define GetData(BinaryTable table, Int32 index)
        {
            // The record must hold at least sizeof(Data_Define) bytes, because the pointer read
            // below does no length check.
            byte[] bytes = table.Records[index];
            // fixed pins the array so the garbage collector cannot move it during the pointer
            // read. Dereferencing the pointer returns a copy of the struct.
            fixed (byte* pBytes = bytes)
            {
                Data_Define* pDBCMD = (Data_Define*)pBytes;
                return *pDBCMD;
            }
        }

        private static unsafe byte[] SetData(Data_Define data)
        {
            // Sized to exactly one struct, 40 bytes for this layout.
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
            // The pattern needs all 14 digits, from year down to second. A null provider makes
            // ParseExact use the current culture.
            OpenTime = DateTime.ParseExact(this.m_OpenTime, "yyyyMMddHHmmss", null);
            CloseTime = DateTime.ParseExact(this.m_CloseTime, "yyyyMMddHHmmss", null);
        }
    }

    public sealed class PromotionShopConfigProvider
    {
        #region members
        //-----------------------
        DataDictionaryMgr2<PromotionShopConfig> m_PromotionShopConfigMgr;    // PromotionShop
        #endregion

        //--------------------------

        public void LoadForServer()
        {
            // Passes a relative path. Load then decides between the binary and the text form.
            this.Load("Database/C_PromotionShop");
        }

        //--------------------

        public void Load(string file)
        {
            // The binary check runs on the absolute path, but the manager gets the relative one. A
            // file that is not a valid binary table is read as a text DBC.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_PromotionShopConfigMgr.CollectDataFromBinary(file);
            else
                this.m_PromotionShopConfigMgr.CollectDataFromDBC(file);
            return;
        }
        //--------------------------

        public void Save(string file)
        {
        }

        //--------------------------

        public void Clear()
        {
            m_PromotionShopConfigMgr.Clear();
            return;
        }

        //--------------------------

        public DataDictionaryMgr2<PromotionShopConfig> PromotionShopConfigMgr
        {
            get
            {
                return this.m_PromotionShopConfigMgr;
            }
        }

        //--------------------------

        public int GetPromotionShopConfigCount()
        {
            return this.m_PromotionShopConfigMgr.GetDataCount();
        }

        //-------------------------

        public PromotionShopConfig GetPromotionShopConfig(int id)
        {
            return this.m_PromotionShopConfigMgr.GetDataById(id);
        }

        //-----------------------

        public static PromotionShopConfigProvider Instance
        {
            get
            {
                return PromotionShopConfigProvider.sm_Instance;
            }
        }

        public PromotionShopConfig GetShopConfig()
        {
            // Asks for id 1, the fallback id used when a row has no Id column. Whatever
            // GetDataById yields for a missing id is returned unchanged.
            return m_PromotionShopConfigMgr.GetDataById(1);
        }
#region singletone_construct
        //----------------------
        public PromotionShopConfigProvider()
        {
            // Every instance owns a separate manager. Only the one built by the static constructor
            // is reachable through Instance.
            this.m_PromotionShopConfigMgr = new DataDictionaryMgr2<PromotionShopConfig>();
        }

        //----------------------
        static PromotionShopConfigProvider()
        {
            // The static constructor runs once, before Instance is first read, so Instance already
            // holds a provider by then.
            PromotionShopConfigProvider.sm_Instance = new PromotionShopConfigProvider();
        }
        #endregion
        //------------------------
        #region static_members
        static PromotionShopConfigProvider sm_Instance;		// PromotionShop定义集合单例
        #endregion
    }
}
