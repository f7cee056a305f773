/*
 * Holds one prize row keyed by rank: money, gold and up to three item entries written as
 * "id|count" text. A row is filled either from named DBC columns or from a fixed-size binary
 * record. Both paths end in ParseItems, which turns the raw item text into the Items list.
 * AddToBinary writes the same fields back as a PrizeRecord, so reading and writing must map each
 * field to the same slot.
 */
using System;
using System.Collections.Generic;

using ScriptRuntime;

namespace MitaTec
{
    public sealed class GowPrizeConfig : IData2
    {
        #region Collect
        public bool CollectDataFromDBC( DBC_Row node )
        {
            // A missing column falls back to 0 or the empty string instead of failing, and the
            // method always returns true.
            RankId = DBCUtil.ExtractNumeric<int>(node, "rank_id", 0);
            Money = DBCUtil.ExtractNumeric<int>(node, "money", 0);
            Gold = DBCUtil.ExtractNumeric<int>(node, "gold", 0);
            ItemCount = DBCUtil.ExtractNumeric<int>(node, "item_count", 0);
            m_Item_1 = DBCUtil.ExtractString(node, "item_1", "");
            m_Item_2 = DBCUtil.ExtractString(node, "item_2", "");
            m_Item_3 = DBCUtil.ExtractString(node, "item_3", "");
            this.ParseItems();
            return true;
        }

        public bool CollectDataFromBinary( BinaryTable table, int index )
        {
            // In the record the string columns are ints; ExtractString resolves each of them
            // against the same table.
            PrizeRecord node = this.QueryRecord(table, index);
            RankId = DBCUtil.ExtractInt(table, node.RankId2, 0);
            Money = DBCUtil.ExtractInt(table, node.Money2, 0);
            Gold = DBCUtil.ExtractInt(table, node.Gold3, 0);
            ItemCount = DBCUtil.ExtractInt(table,node.ItemCount3 , 0);
            m_Item_1 = DBCUtil.ExtractString(table, node.Item1 , "");
            m_Item_2 = DBCUtil.ExtractString(table, node.Item2, "");
            m_Item_3 = DBCUtil.ExtractString(table, node.Item3, "");
            this.ParseItems();
            return true;
        }

        public void AddToBinary( BinaryTable table )
        {
            PrizeRecord record = new PrizeRecord();
            // SetValue returns the int that goes into the record, and for the three strings that
            // int is what ExtractString later resolves. Each field must therefore land in the slot
            // CollectDataFromBinary reads it from.
            record.RankId2 = DBCUtil.SetValue(table, RankId, 0);
            record.Money2 = DBCUtil.SetValue(table, Money, 0);
            record.Gold3 = DBCUtil.SetValue(table, Gold, 0);
            record.ItemCount3 = DBCUtil.SetValue(table, ItemCount, 0);
            record.Item1 = DBCUtil.SetValue(table, m_Item_1, "");
            record.Item2 = DBCUtil.SetValue(table, m_Item_2, "");
            record.Item3 = DBCUtil.SetValue(table, m_Item_3, "");
            byte[] data = StructToBytes(record);
            table.Records.Add(data);
        }

        private unsafe PrizeRecord QueryRecord(BinaryTable table, int index)
        {
            byte[] data = table.Records[index];
            PrizeRecord node;
            fixed (byte* ptr = data)
            {
                // Copies the struct out of the row's bytes, which must hold at least
                // sizeof(PrizeRecord), 28 bytes for its seven ints.
                node = *(PrizeRecord*)ptr;
            }
            return node;
        }

        private static unsafe byte[] StructToBytes(PrizeRecord record)
        {
            byte[] array = new byte[sizeof(PrizeRecord)];
            fixed (byte* ptr = array)
            {
                *(PrizeRecord*)ptr = record;
            }
            return array;
        }

        private void ParseItems()
        {
            string[] itemlist = new string[3] {m_Item_1,m_Item_2,m_Item_3,};
            // Items is rebuilt on every call, so parsing a row again does not keep items from an
            // earlier load.
            Items = new List<GowPrizeItem>();
            // Only the first ItemCount entries are read. For example, ItemCount 2 with item_1
            // "1001|5" and item_2 "7" yields one item with id 1001 and count 5. "7" has a single
            // part and is skipped, and item_3 is never looked at. int.Parse throws on parts that
            // are not numbers.
            for (int i = 0; i < ItemCount; i++)
            {
                string item = itemlist[i];
                string[] temp = item.Split(new Char[1] { '|' });
                if (temp.Length >= 2)
                {
                    GowPrizeItem gsitem = new GowPrizeItem();
                    gsitem.ItemId = int.Parse(temp[0]);
                    gsitem.ItemNum = int.Parse(temp[1]);
                    Items.Add(gsitem);
                }
            }
        }

        public int GetId()
        {
            return RankId;
        }
        #endregion

        #region Data Field

        public int RankId;
        public int Money;
        public int Gold;
        public int ItemCount;
        public string m_Item_1;
        public string m_Item_2;
        public string m_Item_3;

        public List<GowPrizeItem> Items;
        #endregion

        #region Auxility Type
        //-------------------------------------------
        //辅助类型
        //-------------------------------------------
        #pragma warning disable 169, 414
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct PrizeRecord
        {
            internal int RankId2;
            internal int Money2;
            internal int Gold3;
            internal int ItemCount3;
            internal int Item1;
            internal int Item2;
            internal int Item3;
        }
        #pragma warning restore 169, 414
        #endregion
    }
}
