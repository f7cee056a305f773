/*
 * Holds one arena prize row: a rank range, money, gold and up to two encoded item strings. The row
 * is filled either from a DBC text row or from a fixed-size binary record. Both collect paths end
 * in ParseData, which turns the item strings into PrizeItemConfig objects in Items. AddToBinary
 * goes the other way: DBCUtil.SetValue turns each field into an Int32, and the private record
 * struct is copied byte for byte into the table's record list. GetRecord later reads it back with
 * the same layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class ArenaPrizeConfig : IData2
    {
        public Int32 FitBegin = 0;
        public Int32 FitEnd = 0;
        public Int32 Money = 0;
        public Int32 Gold = 0;
        public Int32 ItemCount = 0;
        /// <summary>
        /// Raw item strings in the form id|level|count; ParseData turns them into Items.
        /// </summary>
        public String m_Item_1;
        public String m_Item_2;
        /// <summary>
        /// 解析后物品列表;
        /// </summary>
        public List<PrizeItemConfig> Items = null;
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.FitBegin = DBCUtil.ExtractNumeric<Int32>(node ,"FitBegin", 0);
            this.FitEnd = DBCUtil.ExtractNumeric<Int32>(node ,"FitEnd", 0);
            this.Money = DBCUtil.ExtractNumeric<Int32>(node ,"Money", 0);
            this.Gold = DBCUtil.ExtractNumeric<Int32>(node ,"Gold", 0);
            this.ItemCount = DBCUtil.ExtractNumeric<Int32>(node ,"ItemCount", 0);
            this.m_Item_1 = DBCUtil.ExtractString(node ,"Item_1", "");
            this.m_Item_2 = DBCUtil.ExtractString(node ,"Item_2", "");
            this.ParseData();
            return true;
        }

        /// <summary>
        /// index selects the stored byte array in table.Records; each extract call is also given
        /// the default shown as its third argument.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var s = GetRecord(table, index);
            this.FitBegin = DBCUtil.ExtractInt(table ,s.FitBeginValue, 0);
            this.FitEnd = DBCUtil.ExtractInt(table ,s.FitEndValue, 0);
            this.Money = DBCUtil.ExtractInt(table ,s.MoneyValue, 0);
            this.Gold = DBCUtil.ExtractInt(table ,s.GoldValue, 0);
            this.ItemCount = DBCUtil.ExtractInt(table ,s.ItemCountValue, 0);
            this.m_Item_1 = DBCUtil.ExtractString(table ,s.Item1Value, "");
            this.m_Item_2 = DBCUtil.ExtractString(table ,s.Item2Value, "");
            this.ParseData();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            var new_item = new  ArenaPrizeConfigRecord
            {
                FitBeginValue = DBCUtil.SetValue(table, this.FitBegin, 0),
                FitEndValue = DBCUtil.SetValue(table, this.FitEnd, 0),
                MoneyValue = DBCUtil.SetValue(table, this.Money, 0),
                GoldValue = DBCUtil.SetValue(table, this.Gold, 0),
                ItemCountValue = DBCUtil.SetValue(table, this.ItemCount, 0),
                Item1Value = DBCUtil.SetValue(table, this.m_Item_1, ""),
                Item2Value = DBCUtil.SetValue(table, this.m_Item_2, ""),
            };
            table.Records.Add(GetBytes(new_item));
        }
        /// <summary>
        /// Sequential layout fixes the field order, so the seven Int32 fields make a 28-byte
        /// record; reordering them changes how stored bytes are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ArenaPrizeConfigRecord
        {
            /// <summary>
            /// 排名开始;
            /// </summary>
            internal Int32 FitBeginValue ;
            /// <summary>
            /// 排名结束;
            /// </summary>
            internal Int32 FitEndValue ;
            /// <summary>
            /// 摩尼币;
            /// </summary>
            internal Int32 MoneyValue ;
            /// <summary>
            /// 钻石;
            /// </summary>
            internal Int32 GoldValue ;
            /// <summary>
            /// 物品个数;
            /// </summary>
            internal Int32 ItemCountValue ;
            /// <summary>
            /// 物品;
            /// </summary>
            internal Int32 Item1Value ;
            /// <summary>
            /// 物品;
            /// </summary>
            internal Int32 Item2Value ;
        }
        /// <summary>
        /// Copies the first sizeof(record) bytes of the stored array into a struct, so the array
        /// must hold at least 28 bytes; fixed pins it so the pointer stays valid during the copy.
        /// </summary>
        ArenaPrizeConfigRecord GetRecord(BinaryTable table, int i)
        {
            var dataArray = table.Records[i] ;
            ArenaPrizeConfigRecord retval;
            unsafe
            {
                fixed (Byte* p = dataArray)
                {
                    retval = *((ArenaPrizeConfigRecord*)p);
                }
            }
            return retval;
        }
        static unsafe Byte[] GetBytes(ArenaPrizeConfigRecord r)
        {
            // Exactly one record long, matching what GetRecord reads back.
            var retval = new Byte[sizeof(ArenaPrizeConfigRecord)];
            fixed (Byte* p = retval)
            {
                var ptr = ((ArenaPrizeConfigRecord*)p);
                *ptr = r;
            }
            return retval;
        }

        void ParseData()
        {
            // A new list on each call, so collecting again replaces the items rather than
            // appending to them.
            Items = new List<PrizeItemConfig>();
            //解析物品;
            String[] itemArray = { m_Item_1, m_Item_2 };
            // ItemCount sets how many of the two strings are read, in order; zero or a negative
            // count leaves Items empty.
            for (int i = 0; i < ItemCount; i++)
            {
                String curItem = itemArray[i];
                string[] itemInfo = curItem.Split('|');
                // An entry with fewer than three parts is skipped and parts past the third are
                // ignored; for example "1001|5|3" gives ItemId 1001, Level 5, ItemNum 3. A
                // non-numeric part makes int.Parse throw.
                if (itemInfo.Length >= 3)
                {
                    PrizeItemConfig pic =new PrizeItemConfig();
                    pic.ItemId = int.Parse(itemInfo[0]);
                    pic.Level = int.Parse(itemInfo[1]);
                    pic.ItemNum = int.Parse(itemInfo[2]);

                    Items.Add(pic);
                }
            }
        }

        /// <summary>
        /// The starting rank serves as this record's id.
        /// </summary>
        public int GetId()
        {
            return FitBegin;
        }
    }
}
