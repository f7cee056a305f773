/*
 * Describes one equipment star-upgrade row: the enhance level, wear part and link id it applies
 * to, up to five cost items with counts, two sale-back items, the next enhance level, a success
 * rate and five extra property values. A row is filled either from a DBC_Row by column name or
 * from a fixed-size binary record, and AddToBinary writes it back as such a record. Both load
 * paths end in HandleCachedFields, which copies the numbered cost and property fields into arrays
 * for indexed access. The binary layout, the two load orders and the write order all follow the
 * same 25-field sequence, so they must change together.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class EquipmentUpgradeStarConfig : IData2
    {  
        /// <summary>
        /// Sizes both cost arrays. HandleCachedFields writes indexes 0 to 4, so a value below 5
        /// makes it throw IndexOutOfRangeException.
        /// </summary>
        public const int MaxCostCount = 5;
        /// <summary>
        /// Sizes m_EnhanceExtraPropArr, which HandleCachedFields fills at indexes 0 to 4 from
        /// m_EnhanceExtraProperty1 through m_EnhanceExtraProperty5.
        /// </summary>
        public const int MaxEnhanceExtraPropCount = 5;

		/// <summary>
		/// 升级星级
		/// </summary>
		public int m_Id;
		
		/// <summary>
		/// 强化等级
		/// </summary>
		public int m_EnhanceLv = 0;
		
		/// <summary>
		/// 升星装备部位
		/// </summary>
		public int m_WearParts = 0;
		
		/// <summary>
		/// 升星级别
		/// </summary>
		public int m_LinkId = 0;
		
		/// <summary>
		/// 升星材料物品ID_1
		/// </summary>
		public int m_CostItemID_1 = 0;
		
		/// <summary>
		/// 升星花费数量_1
		/// </summary>
		public int m_CostNum_1 = 0;
		
		/// <summary>
		/// 升星材料物品ID_2
		/// </summary>
		public int m_CostItemID_2 = 0;
		
		/// <summary>
		/// 升星花费数量_2
		/// </summary>
		public int m_CostNum_2 = 0;
		
		/// <summary>
		/// 升星材料物品ID_3
		/// </summary>
		public int m_CostItemID_3 = 0;
		
		/// <summary>
		/// 升星花费数量_3
		/// </summary>
		public int m_CostNum_3 = 0;
		
		/// <summary>
		/// 升星材料物品ID_4
		/// </summary>
		public int m_CostItemID_4 = 0;
		
		/// <summary>
		/// 升星花费数量_4
		/// </summary>
		public int m_CostNum_4 = 0;
		
		/// <summary>
		/// 升星材料物品ID_5
		/// </summary>
		public int m_CostItemID_5 = 0;
		
		/// <summary>
		/// 升星花费数量_5
		/// </summary>
		public int m_CostNum_5 = 0;
		
		/// <summary>
		/// 入锅材料物品ID_0
		/// </summary>
		public int m_SaleBackItemID = 0;
		
		/// <summary>
		/// 入锅材料数量_0
		/// </summary>
		public int m_SaleBackItemNum = 0;
		
		/// <summary>
		/// 入锅材料物品ID_1
		/// </summary>
		public int m_SaleBackItemID_1 = 0;
		
		/// <summary>
		/// 入锅材料数量_1
		/// </summary>
		public int m_SaleBackItemNum_1 = 0;
		
		/// <summary>
		/// 强化升级
		/// </summary>
		public int m_NextEnhanceLv = 0;
		
		/// <summary>
		/// 升星成功率
		/// </summary>
		public float m_EnhanceRate = 0.0f;
		
		/// <summary>
		/// 额外属性1
		/// </summary>
		public int m_EnhanceExtraProperty1 = 0;
		
		/// <summary>
		/// 额外属性2
		/// </summary>
		public int m_EnhanceExtraProperty2 = 0;
		
		/// <summary>
		/// 额外属性3
		/// </summary>
		public int m_EnhanceExtraProperty3 = 0;
		
		/// <summary>
		/// 额外属性4
		/// </summary>
		public int m_EnhanceExtraProperty4 = 0;
		
		/// <summary>
		/// 额外属性5
		/// </summary>
		public int m_EnhanceExtraProperty5 = 0;

        /// <summary>
        /// 将原来的单个道具ID和Num数据重新封装成数组，便于访问，下同。
        /// </summary>
        public int[] m_CostItemIDArr = null;
        /// <summary>
        /// Parallel to m_CostItemIDArr: index i holds the count for the item at the same index, so
        /// index 2 pairs m_CostItemID_3 with m_CostNum_3.
        /// </summary>
        public int[] m_CostItemNumArr = null;
        public int[] m_EnhanceExtraPropArr = null;

        /// <summary>
        /// Allocates the three arrays once so HandleCachedFields can write into them. Reloading the
        /// same object overwrites these arrays in place rather than replacing them.
        /// </summary>
        public EquipmentUpgradeStarConfig()
        {
            m_CostItemIDArr = new int[MaxCostCount];
            m_CostItemNumArr = new int[MaxCostCount];
            m_EnhanceExtraPropArr = new int[MaxEnhanceExtraPropCount];
        }

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read by name from the row, passing 0 (0.0f for the rate) as the last
            // argument. colqh feeds m_EnhanceLv and colnextqh feeds m_NextEnhanceLv.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            m_EnhanceLv = DBCUtil.ExtractNumeric<int>(node, "colqh", 0);
            m_WearParts = DBCUtil.ExtractNumeric<int>(node, "colwearparts", 0);
            m_LinkId = DBCUtil.ExtractNumeric<int>(node, "collinkid", 0);
            m_CostItemID_1 = DBCUtil.ExtractNumeric<int>(node, "colcostid1", 0);
            m_CostNum_1 = DBCUtil.ExtractNumeric<int>(node, "colcostnum1", 0);
            m_CostItemID_2 = DBCUtil.ExtractNumeric<int>(node, "colcostid2", 0);
            m_CostNum_2 = DBCUtil.ExtractNumeric<int>(node, "colcostnum2", 0);
            m_CostItemID_3 = DBCUtil.ExtractNumeric<int>(node, "colcostid3", 0);
            m_CostNum_3 = DBCUtil.ExtractNumeric<int>(node, "colcostnum3", 0);
            m_CostItemID_4 = DBCUtil.ExtractNumeric<int>(node, "colcostid4", 0);
            m_CostNum_4 = DBCUtil.ExtractNumeric<int>(node, "colcostnum4", 0);
            m_CostItemID_5 = DBCUtil.ExtractNumeric<int>(node, "colcostid5", 0);
            m_CostNum_5 = DBCUtil.ExtractNumeric<int>(node, "colcostnum5", 0);
            m_SaleBackItemID = DBCUtil.ExtractNumeric<int>(node, "colsalebackid1", 0);
            m_SaleBackItemNum = DBCUtil.ExtractNumeric<int>(node, "colsalebacknum1", 0);
            m_SaleBackItemID_1 = DBCUtil.ExtractNumeric<int>(node, "colsalebackidzhuangshi", 0);
            m_SaleBackItemNum_1 = DBCUtil.ExtractNumeric<int>(node, "colsalebacknumzhuangshi", 0);            
            m_NextEnhanceLv = DBCUtil.ExtractNumeric<int>(node, "colnextqh", 0);
            m_EnhanceRate = DBCUtil.ExtractNumeric<float>(node, "colqhrate", 0.0f);
            m_EnhanceExtraProperty1 = DBCUtil.ExtractNumeric<int>(node, "colqhextrapro1", 0);
            m_EnhanceExtraProperty2 = DBCUtil.ExtractNumeric<int>(node, "colqhextrapro2", 0);
            m_EnhanceExtraProperty3 = DBCUtil.ExtractNumeric<int>(node, "colqhextrapro3", 0);
            m_EnhanceExtraProperty4 = DBCUtil.ExtractNumeric<int>(node, "colqhextrapro4", 0);
            m_EnhanceExtraProperty5 = DBCUtil.ExtractNumeric<int>(node, "colqhextrapro5", 0);
            // Must run after every scalar field is set, since it copies their current values into
            // the arrays. Called earlier, the arrays would keep the previous values.
            HandleCachedFields();

            // Returns true on every path; no column value is checked here.
            return true;
        }

        /// <summary>
        /// Mirrors one binary record: 25 four-byte fields with no padding (Pack = 1), 100 bytes in
        /// all, in the same order as both loads and AddToBinary. Moving, adding or retyping a field
        /// changes the layout of every record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private unsafe struct BinaryData
        {
            public Int32 ID;
            public Int32 m_enhanceLv;
            public Int32 m_wearParts;
            public Int32 m_linkId;
            public Int32 m_costItemId1;
            public Int32 m_costItemNum1;
            public Int32 m_costItemId2;
            public Int32 m_costItemNum2;
            public Int32 m_costItemId3;
            public Int32 m_costItemNum3;
            public Int32 m_costItemId4;
            public Int32 m_costItemNum4;
            public Int32 m_costItemId5;
            public Int32 m_costItemNum5;
            public Int32 m_saleBackItemId;
            public Int32 m_saleBackItemNum;
            public Int32 m_saleBackItemId1;
            public Int32 m_saleBackItemNum1;
            public Int32 m_nextEnhanceLv;
            /// <summary>
            /// The only float in the record. It is read with ExtractFloat and written through
            /// SetValue with a 0.0f default, while every other field goes through the int calls.
            /// </summary>
            public float m_enhanceRate;
            public Int32 m_enhanceExtraProperty1;
            public Int32 m_enhanceExtraProperty2;
            public Int32 m_enhanceExtraProperty3;
            public Int32 m_enhanceExtraProperty4;
            public Int32 m_enhanceExtraProperty5;
        }

        /// <summary>
        /// Reinterprets the bytes of the record at index as a BinaryData by pointer cast, pinning
        /// the array with fixed only for the copy, and returns the struct by value. It expects the
        /// record to hold at least sizeof(BinaryData) bytes in this field order.
        /// </summary>
        private unsafe BinaryData FillBinaryData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            BinaryData bd;
            fixed (byte* pdata = record)
            {
                bd = *(BinaryData*)pdata;
            }
            return bd;
        }

        /// <summary>
        /// Inverse of FillBinaryData: allocates exactly sizeof(BinaryData) bytes (100) and writes
        /// the struct into them through a pinned pointer. A record produced here is therefore read
        /// back by FillBinaryData with the same layout.
        /// </summary>
        private static unsafe byte[] BinaryDataToBytes(BinaryData bd)
        {
            byte[] data = new byte[sizeof(BinaryData)];
            fixed (byte* pData = data)
            {
                BinaryData* p = (BinaryData*)pData;
                *p = bd;
            }
            return data;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Each raw field is passed through DBCUtil with the table and a 0 argument before it
            // reaches the public field, in the same order as CollectDataFromDBC.
            BinaryData d = FillBinaryData(table, index);

            m_Id = DBCUtil.ExtractInt(table, d.ID, 0);
            m_EnhanceLv = DBCUtil.ExtractInt(table, d.m_enhanceLv, 0);
            m_WearParts = DBCUtil.ExtractInt(table, d.m_wearParts, 0);
            m_LinkId = DBCUtil.ExtractInt(table, d.m_linkId, 0);
            m_CostItemID_1 = DBCUtil.ExtractInt(table, d.m_costItemId1, 0);
            m_CostNum_1 = DBCUtil.ExtractInt(table, d.m_costItemNum1, 0);
            m_CostItemID_2 = DBCUtil.ExtractInt(table, d.m_costItemId2, 0);
            m_CostNum_2 = DBCUtil.ExtractInt(table, d.m_costItemNum2, 0);
            m_CostItemID_3 = DBCUtil.ExtractInt(table, d.m_costItemId3, 0);
            m_CostNum_3 = DBCUtil.ExtractInt(table, d.m_costItemNum3, 0);
            m_CostItemID_4 = DBCUtil.ExtractInt(table, d.m_costItemId4, 0);
            m_CostNum_4 = DBCUtil.ExtractInt(table, d.m_costItemNum4, 0);
            m_CostItemID_5 = DBCUtil.ExtractInt(table, d.m_costItemId5, 0);
            m_CostNum_5 = DBCUtil.ExtractInt(table, d.m_costItemNum5, 0);
            m_SaleBackItemID = DBCUtil.ExtractInt(table, d.m_saleBackItemId, 0);
            m_SaleBackItemNum = DBCUtil.ExtractInt(table, d.m_saleBackItemNum, 0);
            m_SaleBackItemID_1 = DBCUtil.ExtractInt(table, d.m_saleBackItemId1, 0);
            m_SaleBackItemNum_1 = DBCUtil.ExtractInt(table, d.m_saleBackItemNum1, 0);
            m_NextEnhanceLv = DBCUtil.ExtractInt(table, d.m_nextEnhanceLv, 0);
            m_EnhanceRate = DBCUtil.ExtractFloat(table, d.m_enhanceRate, 0.0f);
            m_EnhanceExtraProperty1 = DBCUtil.ExtractInt(table, d.m_enhanceExtraProperty1, 0);
            m_EnhanceExtraProperty2 = DBCUtil.ExtractInt(table, d.m_enhanceExtraProperty2, 0);
            m_EnhanceExtraProperty3 = DBCUtil.ExtractInt(table, d.m_enhanceExtraProperty3, 0);
            m_EnhanceExtraProperty4 = DBCUtil.ExtractInt(table, d.m_enhanceExtraProperty4, 0);
            m_EnhanceExtraProperty5 = DBCUtil.ExtractInt(table, d.m_enhanceExtraProperty5, 0);
            HandleCachedFields();

            return true;
        }

        /// <summary>
        /// Builds the record from the scalar fields only and never reads the arrays. A value
        /// changed only in m_CostItemIDArr or the other arrays is therefore not written.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            BinaryData d = new BinaryData();
            d.ID = DBCUtil.SetValue(table, m_Id, 0);
            d.m_enhanceLv = DBCUtil.SetValue(table, m_EnhanceLv, 0);
            d.m_wearParts = DBCUtil.SetValue(table, m_WearParts, 0);
            d.m_linkId = DBCUtil.SetValue(table, m_LinkId, 0);
            d.m_costItemId1 = DBCUtil.SetValue(table, m_CostItemID_1, 0);
            d.m_costItemNum1 = DBCUtil.SetValue(table, m_CostNum_1, 0);
            d.m_costItemId2 = DBCUtil.SetValue(table, m_CostItemID_2, 0);
            d.m_costItemNum2 = DBCUtil.SetValue(table, m_CostNum_2, 0);
            d.m_costItemId3 = DBCUtil.SetValue(table, m_CostItemID_3, 0);
            d.m_costItemNum3 = DBCUtil.SetValue(table, m_CostNum_3, 0);
            d.m_costItemId4 = DBCUtil.SetValue(table, m_CostItemID_4, 0);
            d.m_costItemNum4 = DBCUtil.SetValue(table, m_CostNum_4, 0);
            d.m_costItemId5 = DBCUtil.SetValue(table, m_CostItemID_5, 0);
            d.m_costItemNum5 = DBCUtil.SetValue(table, m_CostNum_5, 0);
            d.m_saleBackItemId = DBCUtil.SetValue(table, m_SaleBackItemID, 0);
            d.m_saleBackItemNum = DBCUtil.SetValue(table, m_SaleBackItemNum, 0);
            d.m_saleBackItemId1 = DBCUtil.SetValue(table, m_SaleBackItemID_1, 0);
            d.m_saleBackItemNum1 = DBCUtil.SetValue(table, m_SaleBackItemNum_1, 0);
            d.m_nextEnhanceLv = DBCUtil.SetValue(table, m_NextEnhanceLv, 0);
            d.m_enhanceRate = DBCUtil.SetValue(table, m_EnhanceRate, 0.0f);
            d.m_enhanceExtraProperty1 = DBCUtil.SetValue(table, m_EnhanceExtraProperty1, 0);
            d.m_enhanceExtraProperty2 = DBCUtil.SetValue(table, m_EnhanceExtraProperty2, 0);
            d.m_enhanceExtraProperty3 = DBCUtil.SetValue(table, m_EnhanceExtraProperty3, 0);
            d.m_enhanceExtraProperty4 = DBCUtil.SetValue(table, m_EnhanceExtraProperty4, 0);
            d.m_enhanceExtraProperty5 = DBCUtil.SetValue(table, m_EnhanceExtraProperty5, 0);
            table.Records.Add(BinaryDataToBytes(d));
        }

        /// <summary>
        /// Returns the id read from the id column or from the ID field of the binary record.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        #region Provider's Help Methods
        /// <summary>
        /// 处理缓存字段
        /// </summary>
        void HandleCachedFields()
        {
            // Index i holds field number i + 1, so m_CostItemIDArr[0] is m_CostItemID_1 and
            // m_CostItemIDArr[4] is m_CostItemID_5. The arrays hold copied values, so later writes
            // to the scalar fields reach them only when this runs again.
            m_CostItemIDArr[0] = m_CostItemID_1;
            m_CostItemIDArr[1] = m_CostItemID_2;
            m_CostItemIDArr[2] = m_CostItemID_3;
            m_CostItemIDArr[3] = m_CostItemID_4;
            m_CostItemIDArr[4] = m_CostItemID_5;

            m_CostItemNumArr[0] = m_CostNum_1;
            m_CostItemNumArr[1] = m_CostNum_2;
            m_CostItemNumArr[2] = m_CostNum_3;
            m_CostItemNumArr[3] = m_CostNum_4;
            m_CostItemNumArr[4] = m_CostNum_5;

            m_EnhanceExtraPropArr[0] = m_EnhanceExtraProperty1;
            m_EnhanceExtraPropArr[1] = m_EnhanceExtraProperty2;
            m_EnhanceExtraPropArr[2] = m_EnhanceExtraProperty3;
            m_EnhanceExtraPropArr[3] = m_EnhanceExtraProperty4;
            m_EnhanceExtraPropArr[4] = m_EnhanceExtraProperty5;
        }
        #endregion
    }
}
