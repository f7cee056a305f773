/*
 * Holds one row of the equipment set table and moves it between three forms: a text table row read
 * by column name, a fixed binary record, and the object's own fields. Both loaders fill the same
 * fields and then call InitAttrList, which builds PieceList and UIItemList, so those two hold data
 * only after a load. AddToBinary is the inverse of CollectDataFromBinary. Each field becomes an
 * Int32 returned by DBCUtil.SetValue, the Int32s are packed into SetsConfigInfo, and the struct's
 * raw bytes are appended to the table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 装备套装表
    /// </summary>
    public sealed class SetsConfig : IData2
    {
        /// <summary>
        /// Each value is looked up by its column header, with the third argument as the default
        /// handed to DBCUtil. List columns use null as their default, and InitAttrList accepts a
        /// null m_UIItemList.
        /// </summary>
        public bool CollectDataFromDBC( DBC_Row node )
        {
            SetsId = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            SetsName = DBCUtil.ExtractString(node, "套装名字", "");
            SetsNum = DBCUtil.ExtractNumeric<int>(node, "套装件数", 0);
            ItemList = DBCUtil.ExtractNumericList<int>(node, "装备物品ID", null);
            m_UIItemList = DBCUtil.ExtractStringList(node, "UI上需要显示的装备物品ID", null);
            m_SetsDescription = DBCUtil.ExtractStringList(node, "套装描述文本", null);
            AttrList = DBCUtil.ExtractNumericList<int>(node, "属性", null);
            m_Piece_1 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本1", 0);
            m_Piece_2 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本2", 0);
            m_Piece_3 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本3", 0);
            m_Piece_4 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本4", 0);
            m_Piece_5 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本5", 0);
            m_Piece_6 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本6", 0);
            m_Piece_7 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本7", 0);
            m_Piece_8 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本8", 0);
            m_Piece_9 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本9", 0);
            m_Piece_10 = DBCUtil.ExtractNumeric<int>(node, "装备件数数量文本10", 0);
            InitAttrList();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record holds no values directly. Every struct field is an Int32 that DBCUtil
            // reads against the same table, so a record only has meaning together with the table
            // it was written into.
            var info = MarshalByteTo(table, index);
            SetsId = DBCUtil.ExtractInt(table, info.ID, 0);
            SetsName = DBCUtil.ExtractString(table, info.套装名字, "");
            SetsNum = DBCUtil.ExtractInt(table, info.套装件数, 0);
            ItemList = DBCUtil.ExtractIntList(table, info.装备物品ID, null);
            m_UIItemList = DBCUtil.ExtractStringList(table, info.UI上需要显示的装备物品ID, null);
            m_SetsDescription = DBCUtil.ExtractStringList(table, info.套装描述文本, null);
            AttrList = DBCUtil.ExtractIntList(table, info.属性, null);
            m_Piece_1 = DBCUtil.ExtractInt(table, info.装备件数数量文本1, 0);
            m_Piece_2 = DBCUtil.ExtractInt(table, info.装备件数数量文本2, 0);
            m_Piece_3 = DBCUtil.ExtractInt(table, info.装备件数数量文本3, 0);
            m_Piece_4 = DBCUtil.ExtractInt(table, info.装备件数数量文本4, 0);
            m_Piece_5 = DBCUtil.ExtractInt(table, info.装备件数数量文本5, 0);
            m_Piece_6 = DBCUtil.ExtractInt(table, info.装备件数数量文本6, 0);
            m_Piece_7 = DBCUtil.ExtractInt(table, info.装备件数数量文本7, 0);
            m_Piece_8 = DBCUtil.ExtractInt(table, info.装备件数数量文本8, 0);
            m_Piece_9 = DBCUtil.ExtractInt(table, info.装备件数数量文本9, 0);
            m_Piece_10 = DBCUtil.ExtractInt(table, info.装备件数数量文本10, 0);
            InitAttrList();
            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            // The order of these assignments does not matter, but the struct's declared field
            // order does, because MarshalTo copies the struct byte for byte.
            var info = new SetsConfigInfo
                           {
                               ID = DBCUtil.SetValue(table, SetsId, 0),
                               套装名字 = DBCUtil.SetValue(table, SetsName, ""),
                               套装件数 = DBCUtil.SetValue(table, SetsNum, 0),
                               装备物品ID = DBCUtil.SetValue(table, ItemList, null),
                               UI上需要显示的装备物品ID= DBCUtil.SetValue(table, m_UIItemList, null),
                               套装描述文本= DBCUtil.SetValue(table, m_SetsDescription, null),
                               属性 = DBCUtil.SetValue(table, AttrList, null),
                               装备件数数量文本1 = DBCUtil.SetValue(table, m_Piece_1, 0),
                               装备件数数量文本2 = DBCUtil.SetValue(table, m_Piece_2, 0),
                               装备件数数量文本3 = DBCUtil.SetValue(table, m_Piece_3, 0),
                               装备件数数量文本4 = DBCUtil.SetValue(table, m_Piece_4, 0),
                               装备件数数量文本5 = DBCUtil.SetValue(table, m_Piece_5, 0),
                               装备件数数量文本6 = DBCUtil.SetValue(table, m_Piece_6, 0),
                               装备件数数量文本7 = DBCUtil.SetValue(table, m_Piece_7, 0),
                               装备件数数量文本8 = DBCUtil.SetValue(table, m_Piece_8, 0),
                               装备件数数量文本9 = DBCUtil.SetValue(table, m_Piece_9, 0),
                               装备件数数量文本10 = DBCUtil.SetValue(table, m_Piece_10, 0),
                           };
            // Records.Add appends, so a record's index is its position in call order, and
            // CollectDataFromBinary reads it back by that index.
            table.Records.Add(MarshalTo(info));
        }
        /**
         * 通过Id来获取存储的Key
         **/
        public int GetId()
        {
            return SetsId;
        }
        #region 辅助函数
        //将BinaryTable内的byte转为结构体
        unsafe SetsConfigInfo MarshalByteTo(BinaryTable table, Int32 index)
        {
            // The record must be at least sizeof(SetsConfigInfo) long: 17 Int32 fields, or 68
            // bytes. The pointer cast itself checks no length.
            Byte[] bytes = table.Records[index];
            // fixed pins the array so the garbage collector cannot move it while the raw pointer
            // is dereferenced. The struct is copied out by value before the pin is released.
            fixed (Byte* pByte = bytes)
            {
                return *(SetsConfigInfo*)pByte;
            }
        }
        /**
         * 将结构体转化为byte数组
         * */
        static unsafe Byte[] MarshalTo(SetsConfigInfo info)
        {
            // For a struct of 17 Int32 fields, sizeof gives 68, so every record written here has
            // that length.
            byte[] bytes = new byte[sizeof(SetsConfigInfo)];
            fixed (byte* pByte = bytes)
            {
                SetsConfigInfo* parr = (SetsConfigInfo*)pByte;
                *parr = info;
            }
            return bytes;
        }

        //得到属性列表
        void InitAttrList()
        {
            //// 读取属性
            DBCUtil.ExtractValues<int>(PieceList, SetsNum, new int[] { m_Piece_1,m_Piece_2, m_Piece_3, m_Piece_4, m_Piece_5, m_Piece_6, m_Piece_7, m_Piece_8, m_Piece_9, m_Piece_10 });

            // m_UIItemList may be null here; both loaders pass null as the default, so a row
            // without this column yields no groups.
            for (int i = 0; m_UIItemList != null && i < m_UIItemList.Count;i++ )
            {
                // Each entry is one ';'-separated group, and pieces that fail int.TryParse are
                // dropped. So "101;102;x" gives [101, 102], and an empty string gives an empty
                // group, which keeps group indexes aligned with m_UIItemList.
                string[] szEquipId = m_UIItemList[i].Split(';');
                List<int> itemlist = new List<int>();
                for (int j = 0; j < szEquipId.Length;j++ )
                {
                    int nEquipId =0;
                    if (int.TryParse(szEquipId[j], out nEquipId))
                    {
                        itemlist.Add(nEquipId);
                    }
                }
                // Groups are appended, never replaced, so loading the same instance twice adds
                // every group a second time.
                UIItemList.Add(itemlist);
            }
        }
        #endregion

        public SetsConfig()
        {
                // Both lists are created here because InitAttrList hands PieceList to
                // DBCUtil.ExtractValues and appends to UIItemList without allocating either.
                // UIItemList stays empty when m_UIItemList is null.
                PieceList = new List<int>();
                UIItemList = new List<List<int>>();            
        }

        public int SetsId;
        public string SetsName;
        public int SetsNum;
        public List<int> ItemList;
        public List<string> m_UIItemList;
        public List<string> m_SetsDescription;
        public List<int> AttrList;
        public int m_Piece_1;
        public int m_Piece_2;
        public int m_Piece_3;
        public int m_Piece_4;
        public int m_Piece_5;
        public int m_Piece_6;
        public int m_Piece_7;
        public int m_Piece_8;
        public int m_Piece_9;
        public int m_Piece_10;

        /// <summary>
        /// Built from SetsNum and m_Piece_1 through m_Piece_10 by DBCUtil.ExtractValues. It is not
        /// part of the binary record, so it is rebuilt on every load.
        /// </summary>
        public List<int> PieceList;
        /// <summary>
        /// Holds one list of parsed item IDs for each entry of m_UIItemList, in the same order.
        /// </summary>
        public List<List<int>> UIItemList;


        //静态结构用来反序列化
        [StructLayout(LayoutKind.Sequential)]
        struct SetsConfigInfo
        {
            /// <summary>
            /// Sequential layout fixes this field order as the binary record format. Adding,
            /// removing or reordering fields changes the 68-byte size and the offsets that records
            /// already written depend on.
            /// </summary>
            public Int32 ID;
            public Int32 套装名字;
            public Int32 套装件数;
            public Int32 装备物品ID;
            public Int32 UI上需要显示的装备物品ID;
            public Int32 套装描述文本;
            public Int32 属性;
            public Int32 装备件数数量文本1;
            public Int32 装备件数数量文本2;
            public Int32 装备件数数量文本3;
            public Int32 装备件数数量文本4;
            public Int32 装备件数数量文本5;
            public Int32 装备件数数量文本6;
            public Int32 装备件数数量文本7;
            public Int32 装备件数数量文本8;
            public Int32 装备件数数量文本9;
            public Int32 装备件数数量文本10;
        }
    }
}
