/*
 * Holds one row of the refining table: two grade/number pairs, a result count, up to four weighted
 * result items and the Min_DiaCost/Max_DiaCost pair. A row is filled either from a text DBC row or
 * from a fixed-size binary record, and both paths end with CommonSetValue, which gathers the four
 * item/weight pairs into arrays and totals their weights. AddToBinary packs the plain fields into
 * the same record struct that CollectDataFromBinary reads back. The arrays and the weight total
 * are never stored; they are rebuilt on each load.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    // 提炼分解表
    public sealed class ItemRefiningConfig : IData2
    {
        /// <summary>
        /// Sizes both result arrays; CommonSetValue fills indexes 0 to 3 from the four Item/Weight
        /// field pairs, so changing this value also needs matching fields there.
        /// </summary>
        public const int MaxMadeItemCount = 4;

        /// <summary>
        /// The arrays exist from construction so CommonSetValue can write into them directly.
        /// </summary>
        public ItemRefiningConfig()
        {
            m_MadeItemID = new int[MaxMadeItemCount];
            m_MadeItemWeight = new int[MaxMadeItemCount];
        }

        /// <summary>
        /// 读取精炼配置
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_Des = DBCUtil.ExtractString(node, "Des", "");

            m_Grade_1 = DBCUtil.ExtractNumeric<int>(node, "Grade_1", 0);
            m_Num_1 = DBCUtil.ExtractNumeric<int>(node, "Num_1", 0);
            m_Grade_2 = DBCUtil.ExtractNumeric<int>(node, "Grade_2", 0);
            m_Num_2 = DBCUtil.ExtractNumeric<int>(node, "Num_2", 0);
            m_ResultCount = DBCUtil.ExtractNumeric<int>(node, "ResultCount", 0);

            m_Item_1 = DBCUtil.ExtractNumeric<int>(node, "Item_1", 0);
            m_Weight_1 = DBCUtil.ExtractNumeric<int>(node, "Weight_1", 0);
            m_Item_2 = DBCUtil.ExtractNumeric<int>(node, "Item_2", 0);
            m_Weight_2 = DBCUtil.ExtractNumeric<int>(node, "Weight_2", 0);
            m_Item_3 = DBCUtil.ExtractNumeric<int>(node, "Item_3", 0);
            m_Weight_3 = DBCUtil.ExtractNumeric<int>(node, "Weight_3", 0);
            m_Item_4 = DBCUtil.ExtractNumeric<int>(node, "Item_4", 0);
            m_Weight_4 = DBCUtil.ExtractNumeric<int>(node, "Weight_4", 0);

            m_Min_DiaCost = DBCUtil.ExtractNumeric<int>(node, "Min_DiaCost", 0);
            m_Max_DiaCost = DBCUtil.ExtractNumeric<int>(node, "Max_DiaCost", 0);

            // Must run after the Item and Weight fields are set, since it copies them into the
            // arrays and sums the weights.
            CommonSetValue();

            return true;
        }

        /// <summary>
        /// 读取精炼配置
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The raw record holds ints only; DBCUtil turns each one into the field value,
            // including Des, whose string is reached through an int.
            ItemRefiningRecord dataInnerStruct = GetDataInnerStructureFrom(table, index);

            m_Id = DBCUtil.ExtractInt(table, dataInnerStruct.Id, 0);
            m_Des = DBCUtil.ExtractString(table, dataInnerStruct.Des, "");

            m_Grade_1 = DBCUtil.ExtractInt(table, dataInnerStruct.Grade1, 0);
            m_Num_1 = DBCUtil.ExtractInt(table, dataInnerStruct.Num1, 0);
            m_Grade_2 = DBCUtil.ExtractInt(table, dataInnerStruct.Grade2, 0);
            m_Num_2 = DBCUtil.ExtractInt(table, dataInnerStruct.Num2, 0);
            m_ResultCount = DBCUtil.ExtractInt(table, dataInnerStruct.ResultCount, 0);

            m_Item_1 = DBCUtil.ExtractInt(table, dataInnerStruct.Item1, 0);
            m_Weight_1 = DBCUtil.ExtractInt(table, dataInnerStruct.Weight1, 0);
            m_Item_2 = DBCUtil.ExtractInt(table, dataInnerStruct.Item2, 0);
            m_Weight_2 = DBCUtil.ExtractInt(table, dataInnerStruct.Weight2, 0);
            m_Item_3 = DBCUtil.ExtractInt(table, dataInnerStruct.Item3, 0);
            m_Weight_3 = DBCUtil.ExtractInt(table, dataInnerStruct.Weight3, 0);
            m_Item_4 = DBCUtil.ExtractInt(table, dataInnerStruct.Item4, 0);
            m_Weight_4 = DBCUtil.ExtractInt(table, dataInnerStruct.Weight4, 0);

            m_Min_DiaCost = DBCUtil.ExtractInt(table, dataInnerStruct.MinDiaCost, 0);
            m_Max_DiaCost = DBCUtil.ExtractInt(table, dataInnerStruct.MaxDiaCost, 0);

            // Same final step as the DBC path, so both load paths leave the arrays and total in
            // the same state.
            CommonSetValue();

            return true;
        }

        //===========================
        public void AddToBinary(BinaryTable table)
        {
            // Only the plain fields are packed; m_MadeItemID, m_MadeItemWeight and m_MaxWeight are
            // left out because loading rebuilds them.
            byte[] data = RecordToBytes(new ItemRefiningRecord()
            {
                Id = DBCUtil.SetValue(table, m_Id, 0),
                Des = DBCUtil.SetValue(table, m_Des, ""),
                Grade1 = DBCUtil.SetValue(table, m_Grade_1, 0),
                Num1 = DBCUtil.SetValue(table, m_Num_1, 0),
                Grade2 = DBCUtil.SetValue(table, m_Grade_2, 0),
                Num2 = DBCUtil.SetValue(table, m_Num_2, 0),
                ResultCount = DBCUtil.SetValue(table, m_ResultCount, 0),

                Item1 = DBCUtil.SetValue(table, m_Item_1, 0),
                Weight1 = DBCUtil.SetValue(table, m_Weight_1, 0),
                Item2 = DBCUtil.SetValue(table, m_Item_2, 0),
                Weight2 = DBCUtil.SetValue(table, m_Weight_2, 0),
                Item3 = DBCUtil.SetValue(table, m_Item_3, 0),
                Weight3 = DBCUtil.SetValue(table, m_Weight_3, 0),
                Item4 = DBCUtil.SetValue(table, m_Item_4, 0),
                Weight4 = DBCUtil.SetValue(table, m_Weight_4, 0),

                MinDiaCost = DBCUtil.SetValue(table, m_Min_DiaCost, 0),
                MaxDiaCost = DBCUtil.SetValue(table, m_Max_DiaCost, 0)
            });
            // Each call adds one record, so the index later passed to CollectDataFromBinary
            // follows the order of AddToBinary calls.
            table.Records.Add(data);
        }

        /// <summary>
        /// 二进制记录结构
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ItemRefiningRecord
        {
            /// <summary>
            /// Seventeen ints in sequential layout make a 68-byte record; field order is the binary
            /// format, so reordering or inserting fields makes existing binary tables read into the
            /// wrong fields.
            /// </summary>
            internal int Id;
            internal int Des;
            internal int Grade1;
            internal int Num1;
            internal int Grade2;
            internal int Num2;
            internal int ResultCount;
            internal int Item1;
            internal int Weight1;
            internal int Item2;
            internal int Weight2;
            internal int Item3;
            internal int Weight3;
            internal int Item4;
            internal int Weight4;
            internal int MinDiaCost;
            internal int MaxDiaCost;
        }
        /// <summary>
        /// Copies the struct straight from the start of the record's bytes, so index must be within
        /// table.Records and that record must be at least sizeof(ItemRefiningRecord) bytes long.
        /// </summary>
        private unsafe ItemRefiningRecord GetDataInnerStructureFrom(BinaryTable binFile, int index)
        {
            byte[] buffer = binFile.Records[index];
            ItemRefiningRecord act;
            fixed (byte* ptr = buffer)
            {
                act = *(ItemRefiningRecord*)ptr;
            }
            return act;
        }
        /// <summary>
        /// Mirror of GetDataInnerStructureFrom: the buffer is exactly one struct long and receives
        /// its bytes unchanged.
        /// </summary>
        private static unsafe byte[] RecordToBytes(ItemRefiningRecord record)
        {
            byte[] buffer = new byte[sizeof(ItemRefiningRecord)];
            fixed (byte* ptr = buffer)
            {
                *(ItemRefiningRecord*)ptr = record;
            }
            return buffer;
        }
        //===========================

        /// <summary>
        /// 获得精炼配置的标识
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Example: weights 10, 20, 0 and 70 give m_MaxWeight 100; a zero weight still keeps its
        /// slot in both arrays.
        /// </summary>
        private void CommonSetValue()
        {
            m_MadeItemID[0] = m_Item_1;
            m_MadeItemWeight[0] = m_Weight_1;
            m_MadeItemID[1] = m_Item_2;
            m_MadeItemWeight[1] = m_Weight_2;
            m_MadeItemID[2] = m_Item_3;
            m_MadeItemWeight[2] = m_Weight_3;
            m_MadeItemID[3] = m_Item_4;
            m_MadeItemWeight[3] = m_Weight_4;
            for (int i = 0; i < MaxMadeItemCount; i++)
            {
                // The total is added onto the current value, which is 0 on a new instance.
                m_MaxWeight += m_MadeItemWeight[i];
            }
        }

        //==============================================================
        public int m_Id;

        public string m_Des;

        /// <summary>
        /// Grade_1 and Grade_2 are the pair the provider's GetDataByItemID matches against, in
        /// either order.
        /// </summary>
        public int m_Grade_1;
        public int m_Num_1;
        public int m_Grade_2;
        public int m_Num_2;
        public int m_ResultCount;

        public int m_Item_1;
        public int m_Weight_1;
        public int m_Item_2;
        public int m_Weight_2;
        public int m_Item_3;
        public int m_Weight_3;
        public int m_Item_4;
        public int m_Weight_4;

        public int m_Min_DiaCost;
        public int m_Max_DiaCost;

        public int[] m_MadeItemID;          //合成出的装备ID
        public int[] m_MadeItemWeight;      //合成出的装备权重
        public int m_MaxWeight;             //总权重
    }
}
