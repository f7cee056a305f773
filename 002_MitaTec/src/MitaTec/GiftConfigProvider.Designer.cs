using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 打包到一起的物品赠送清单.
    /// 要求所有的物品ID必须合法，否则赠送最后将失败。
    /// 物品赠送限制GM权限执行
    /// </summary>
    public sealed partial class GiftConfig : IData2
    {
        /// <summary>
        /// 礼包ID
        /// </summary>
        public int GiftId;

        /// <summary>
        /// 礼包名，目前只用于在管理显示界面显示
        /// </summary>
        public string GiftName;

        /// <summary>
        /// 描述
        /// </summary>
        public string Description;

        /// <summary>
        /// GiftPackage中包含的物品个数，0~10
        /// </summary>
        public int ItemCount;

        /// <summary>
        /// 物品ID0，无效ID:0
        /// </summary>
        public int m_ItemId0;

        /// <summary>
        /// 数量0
        /// </summary>
        public int m_ItemNum0;

        /// <summary>
        /// 物品ID1，无效ID:0
        /// </summary>
        public int m_ItemId1;

        /// <summary>
        /// 数量1
        /// </summary>
        public int m_ItemNum1;

        /// <summary>
        /// 物品ID2，无效ID:0
        /// </summary>
        public int m_ItemId2;

        /// <summary>
        /// 数量2
        /// </summary>
        public int m_ItemNum2;

        /// <summary>
        /// 物品ID3，无效ID:0
        /// </summary>
        public int m_ItemId3;

        /// <summary>
        /// 数量3
        /// </summary>
        public int m_ItemNum3;

        /// <summary>
        /// 物品ID4，无效ID:0
        /// </summary>
        public int m_ItemId4;

        /// <summary>
        /// 数量4
        /// </summary>
        public int m_ItemNum4;

        /// <summary>
        /// 物品ID5，无效ID:0
        /// </summary>
        public int m_ItemId5;

        /// <summary>
        /// 数量5
        /// </summary>
        public int m_ItemNum5;

        /// <summary>
        /// 物品ID6，无效ID:0
        /// </summary>
        public int m_ItemId6;

        /// <summary>
        /// 数量6
        /// </summary>
        public int m_ItemNum6;

        /// <summary>
        /// 物品ID7，无效ID:0
        /// </summary>
        public int m_ItemId7;

        /// <summary>
        /// 数量7
        /// </summary>
        public int m_ItemNum7;

        /// <summary>
        /// 物品ID8，无效ID:0
        /// </summary>
        public int m_ItemId8;

        /// <summary>
        /// 数量8
        /// </summary>
        public int m_ItemNum8;

        /// <summary>
        /// 物品ID9，无效ID:0
        /// </summary>
        public int m_ItemId9;

        /// <summary>
        /// 数量9
        /// </summary>
        public int m_ItemNum9;

        public List<int> ItemIdList;

        public List<int> ItemNumList;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            GiftId = DBCUtil.ExtractNumeric<int>(node, "GiftId", 0);
            GiftName = DBCUtil.ExtractString(node, "GiftName", "");
            Description = DBCUtil.ExtractString(node, "Description", "");
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "ItemCount", 0);
            m_ItemId0 = DBCUtil.ExtractNumeric<int>(node, "ItemId0", 0);
            m_ItemNum0 = DBCUtil.ExtractNumeric<int>(node, "ItemNum0", 0);
            m_ItemId1 = DBCUtil.ExtractNumeric<int>(node, "ItemId1", 0);
            m_ItemNum1 = DBCUtil.ExtractNumeric<int>(node, "ItemNum1", 0);
            m_ItemId2 = DBCUtil.ExtractNumeric<int>(node, "ItemId2", 0);
            m_ItemNum2 = DBCUtil.ExtractNumeric<int>(node, "ItemNum2", 0);
            m_ItemId3 = DBCUtil.ExtractNumeric<int>(node, "ItemId3", 0);
            m_ItemNum3 = DBCUtil.ExtractNumeric<int>(node, "ItemNum3", 0);
            m_ItemId4 = DBCUtil.ExtractNumeric<int>(node, "ItemId4", 0);
            m_ItemNum4 = DBCUtil.ExtractNumeric<int>(node, "ItemNum4", 0);
            m_ItemId5 = DBCUtil.ExtractNumeric<int>(node, "ItemId5", 0);
            m_ItemNum5 = DBCUtil.ExtractNumeric<int>(node, "ItemNum5", 0);
            m_ItemId6 = DBCUtil.ExtractNumeric<int>(node, "ItemId6", 0);
            m_ItemNum6 = DBCUtil.ExtractNumeric<int>(node, "ItemNum6", 0);
            m_ItemId7 = DBCUtil.ExtractNumeric<int>(node, "ItemId7", 0);
            m_ItemNum7 = DBCUtil.ExtractNumeric<int>(node, "ItemNum7", 0);
            m_ItemId8 = DBCUtil.ExtractNumeric<int>(node, "ItemId8", 0);
            m_ItemNum8 = DBCUtil.ExtractNumeric<int>(node, "ItemNum8", 0);
            m_ItemId9 = DBCUtil.ExtractNumeric<int>(node, "ItemId9", 0);
            m_ItemNum9 = DBCUtil.ExtractNumeric<int>(node, "ItemNum9", 0);
            GenerateValues();
            return true;
        }

        /// <summary>
        /// 从二进制数据中收集数据
        /// </summary>
        /// <param name="table"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var rawData = GetRawData(table, index);
            GiftId = DBCUtil.ExtractInt(table, rawData.GiftId, 0);
            GiftName = DBCUtil.ExtractString(table, rawData.GiftName, "");
            Description = DBCUtil.ExtractString(table, rawData.Description, "");
            ItemCount = DBCUtil.ExtractInt(table, rawData.ItemCount, 0);
            m_ItemId0 = DBCUtil.ExtractInt(table, rawData.m_ItemId0, 0);
            m_ItemNum0 = DBCUtil.ExtractInt(table, rawData.m_ItemNum0, 0);
            m_ItemId1 = DBCUtil.ExtractInt(table, rawData.m_ItemId1, 0);
            m_ItemNum1 = DBCUtil.ExtractInt(table, rawData.m_ItemNum1, 0);
            m_ItemId2 = DBCUtil.ExtractInt(table, rawData.m_ItemId2, 0);
            m_ItemNum2 = DBCUtil.ExtractInt(table, rawData.m_ItemNum2, 0);
            m_ItemId3 = DBCUtil.ExtractInt(table, rawData.m_ItemId3, 0);
            m_ItemNum3 = DBCUtil.ExtractInt(table, rawData.m_ItemNum3, 0);
            m_ItemId4 = DBCUtil.ExtractInt(table, rawData.m_ItemId4, 0);
            m_ItemNum4 = DBCUtil.ExtractInt(table, rawData.m_ItemNum4, 0);
            m_ItemId5 = DBCUtil.ExtractInt(table, rawData.m_ItemId5, 0);
            m_ItemNum5 = DBCUtil.ExtractInt(table, rawData.m_ItemNum5, 0);
            m_ItemId6 = DBCUtil.ExtractInt(table, rawData.m_ItemId6, 0);
            m_ItemNum6 = DBCUtil.ExtractInt(table, rawData.m_ItemNum6, 0);
            m_ItemId7 = DBCUtil.ExtractInt(table, rawData.m_ItemId7, 0);
            m_ItemNum7 = DBCUtil.ExtractInt(table, rawData.m_ItemNum7, 0);
            m_ItemId8 = DBCUtil.ExtractInt(table, rawData.m_ItemId8, 0);
            m_ItemNum8 = DBCUtil.ExtractInt(table, rawData.m_ItemNum8, 0);
            m_ItemId9 = DBCUtil.ExtractInt(table, rawData.m_ItemId9, 0);
            m_ItemNum9 = DBCUtil.ExtractInt(table, rawData.m_ItemNum9, 0);
            GenerateValues();
            return true;
        }

        /// <summary>
        /// 将配置信息添加到二进制表
        /// </summary>
        /// <param name="table"></param>
        public void AddToBinary(BinaryTable table)
        {
            byte[] record = GetRecord(new RawData()
            {
                GiftId = DBCUtil.SetValue(table, GiftId, 0),
                GiftName = DBCUtil.SetValue(table, GiftName, ""),
                Description = DBCUtil.SetValue(table, Description, ""),
                ItemCount = DBCUtil.SetValue(table, ItemCount, 0),
                m_ItemId0 = DBCUtil.SetValue(table, m_ItemId0, 0),
                m_ItemNum0 = DBCUtil.SetValue(table, m_ItemNum0, 0),
                m_ItemId1 = DBCUtil.SetValue(table, m_ItemId1, 0),
                m_ItemNum1 = DBCUtil.SetValue(table, m_ItemNum1, 0),
                m_ItemId2 = DBCUtil.SetValue(table, m_ItemId2, 0),
                m_ItemNum2 = DBCUtil.SetValue(table, m_ItemNum2, 0),
                m_ItemId3 = DBCUtil.SetValue(table, m_ItemId3, 0),
                m_ItemNum3 = DBCUtil.SetValue(table, m_ItemNum3, 0),
                m_ItemId4 = DBCUtil.SetValue(table, m_ItemId4, 0),
                m_ItemNum4 = DBCUtil.SetValue(table, m_ItemNum4, 0),
                m_ItemId5 = DBCUtil.SetValue(table, m_ItemId5, 0),
                m_ItemNum5 = DBCUtil.SetValue(table, m_ItemNum5, 0),
                m_ItemId6 = DBCUtil.SetValue(table, m_ItemId6, 0),
                m_ItemNum6 = DBCUtil.SetValue(table, m_ItemNum6, 0),
                m_ItemId7 = DBCUtil.SetValue(table, m_ItemId7, 0),
                m_ItemNum7 = DBCUtil.SetValue(table, m_ItemNum7, 0),
                m_ItemId8 = DBCUtil.SetValue(table, m_ItemId8, 0),
                m_ItemNum8 = DBCUtil.SetValue(table, m_ItemNum8, 0),
                m_ItemId9 = DBCUtil.SetValue(table, m_ItemId9, 0),
                m_ItemNum9 = DBCUtil.SetValue(table, m_ItemNum9, 0),
            });
            table.Records.Add(record);
        }

        public int GetId()
        {
            return GiftId;
        }
    }

    public sealed partial class GiftConfig
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RawData
        {
            internal int GiftId;
            internal int GiftName;
            internal int Description;
            internal int ItemCount;
            internal int m_ItemId0;
            internal int m_ItemNum0;
            internal int m_ItemId1;
            internal int m_ItemNum1;
            internal int m_ItemId2;
            internal int m_ItemNum2;
            internal int m_ItemId3;
            internal int m_ItemNum3;
            internal int m_ItemId4;
            internal int m_ItemNum4;
            internal int m_ItemId5;
            internal int m_ItemNum5;
            internal int m_ItemId6;
            internal int m_ItemNum6;
            internal int m_ItemId7;
            internal int m_ItemNum7;
            internal int m_ItemId8;
            internal int m_ItemNum8;
            internal int m_ItemId9;
            internal int m_ItemNum9;
        }

        private unsafe RawData GetRawData(BinaryTable table, int index)
        {
            byte[] record = table.Records[index];
            RawData rawData;
            fixed (byte* p = record)
            {
                rawData = *(RawData*)p;
            }
            return rawData;
        }

        private static unsafe byte[] GetRecord(RawData rawData)
        {
            byte[] record = new byte[sizeof(RawData)];
            fixed (byte* p = record)
            {
                RawData* pRawData = (RawData*)p;
                *pRawData = rawData;
            }
            return record;
        }

         /// <summary>
        /// 辅助解析
        /// </summary>
        private void GenerateValues()
        {
            ItemIdList = new List<int>();
            ItemNumList = new List<int>();

            DBCUtil.ExtractValues(ItemIdList, ItemCount,
                m_ItemId0, m_ItemId1, m_ItemId2, m_ItemId3, m_ItemId4, m_ItemId5, m_ItemId6, m_ItemId7, m_ItemId8, m_ItemId9);

            DBCUtil.ExtractValues(ItemNumList, ItemCount,
                m_ItemNum0, m_ItemNum1, m_ItemNum2, m_ItemNum3, m_ItemNum4, m_ItemNum5, m_ItemNum6, m_ItemNum7, m_ItemNum8, m_ItemNum9);
        }
    }
}
