/*
 * Describes one row of the scene fight-score table and maps a fight score to a damage rate and a
 * defence rate. A row is filled either from a DBC text row or from a fixed-size binary record.
 * Either path ends by calling CollectBoundaryValues, which gathers the per-boundary value lists
 * into BoundaryValues. AddToBinary writes the same fields back as a record in the Input layout, so
 * reading and writing must keep the same field order. GetRate scans Boundary in order and reads
 * the matching BoundaryValues entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 场景战力属性提供器
    /// </summary>
    public sealed class SceneFsparaConfig : IData2
    {
        #region Properties
        /// <summary>
        /// ID
        /// </summary>		
        public int Id;
        /// <summary>
        /// 推荐比例
        /// </summary>		
        public float Rate;
        /// <summary>
        /// 边界个数
        /// </summary>		
        public int BoundaryCount;
        /// <summary>
        /// 战力边界值
        /// </summary>		
        public List<int> Boundary;
        /// <summary>
        /// 对应边界上的属性
        /// </summary>		
        public List<float> BoundaryValue0;
        /// <summary>
        /// BoundaryValue0 to BoundaryValue9 come from the columns 边界属性0 to 边界属性9. They are passed
        /// with BoundaryCount to DBCUtil.ExtractValues to build BoundaryValues.
        /// </summary>
        public List<float> BoundaryValue1;
        public List<float> BoundaryValue2;
        public List<float> BoundaryValue3;
        public List<float> BoundaryValue4;
        public List<float> BoundaryValue5;
        public List<float> BoundaryValue6;
        public List<float> BoundaryValue7;
        public List<float> BoundaryValue8;
        public List<float> BoundaryValue9;

        /// <summary>
        /// 多维
        /// </summary>
        public List<List<float>> BoundaryValues = new List<List<float>>();
        #endregion

        /// <summary>
        /// The last argument of each call is the default handed to DBCUtil: 1 for ID, 0 for the
        /// numbers and null for the lists. AddToBinary passes the same defaults.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "ID", 1);
            Rate = DBCUtil.ExtractNumeric<float>(node, "比例", 0);
            BoundaryCount = DBCUtil.ExtractNumeric<int>(node, "边界个数", 0);
            Boundary = DBCUtil.ExtractNumericList<int>(node, "战力边界值", null);
            BoundaryValue0 = DBCUtil.ExtractNumericList<float>(node, "边界属性0", null);
            BoundaryValue1 = DBCUtil.ExtractNumericList<float>(node, "边界属性1", null);
            BoundaryValue2 = DBCUtil.ExtractNumericList<float>(node, "边界属性2", null);
            BoundaryValue3 = DBCUtil.ExtractNumericList<float>(node, "边界属性3", null);
            BoundaryValue4 = DBCUtil.ExtractNumericList<float>(node, "边界属性4", null);
            BoundaryValue5 = DBCUtil.ExtractNumericList<float>(node, "边界属性5", null);
            BoundaryValue6 = DBCUtil.ExtractNumericList<float>(node, "边界属性6", null);
            BoundaryValue7 = DBCUtil.ExtractNumericList<float>(node, "边界属性7", null);
            BoundaryValue8 = DBCUtil.ExtractNumericList<float>(node, "边界属性8", null);
            BoundaryValue9 = DBCUtil.ExtractNumericList<float>(node, "边界属性9", null);

            // Must run after BoundaryCount and every BoundaryValueN are set, since BoundaryValues
            // is built from them and GetRate reads only BoundaryValues.
            CollectBoundaryValues();
            return true;
        }

        /// <summary>
        /// This is the binary counterpart of CollectDataFromDBC. The record at index is
        /// reinterpreted as an Input, and each int or float in it is turned back into a field by
        /// DBCUtil against the same table, so list columns come back as full lists.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            Input currentData = ReadFromBuffer(table, index);
            Id = DBCUtil.ExtractInt(table, currentData.Id, 1);
            Rate = DBCUtil.ExtractFloat(table, currentData.Rate, 0);
            BoundaryCount = DBCUtil.ExtractInt(table, currentData.BoundaryCount, 0);
            Boundary = DBCUtil.ExtractIntList(table, currentData.Boundary, null);
            BoundaryValue0 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue0, null);
            BoundaryValue1 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue1, null);
            BoundaryValue2 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue2, null);
            BoundaryValue3 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue3, null);
            BoundaryValue4 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue4, null);
            BoundaryValue5 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue5, null);
            BoundaryValue6 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue6, null);
            BoundaryValue7 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue7, null);
            BoundaryValue8 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue8, null);
            BoundaryValue9 = DBCUtil.ExtractFloatList(table, currentData.BoundaryValue9, null);
            CollectBoundaryValues();
            return true;
        }

        /// <summary>
        /// Each field is converted by DBCUtil.SetValue against this table into the value kept in
        /// Input. The struct's raw bytes are then appended as one new record in table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            Input currentData = new Input()
            {
                Id= DBCUtil.SetValue(table, Id, 1),
                Rate = DBCUtil.SetValue(table, Rate, 0),
                BoundaryCount = DBCUtil.SetValue(table, BoundaryCount, 0),
                Boundary = DBCUtil.SetValue(table, Boundary, null),
                BoundaryValue0 = DBCUtil.SetValue(table, BoundaryValue0, null),
                BoundaryValue1 = DBCUtil.SetValue(table, BoundaryValue1, null),
                BoundaryValue2 = DBCUtil.SetValue(table, BoundaryValue2, null),
                BoundaryValue3 = DBCUtil.SetValue(table, BoundaryValue3, null),
                BoundaryValue4 = DBCUtil.SetValue(table, BoundaryValue4, null),
                BoundaryValue5 = DBCUtil.SetValue(table, BoundaryValue5, null),
                BoundaryValue6 = DBCUtil.SetValue(table, BoundaryValue6, null),
                BoundaryValue7 = DBCUtil.SetValue(table, BoundaryValue7, null),
                BoundaryValue8 = DBCUtil.SetValue(table, BoundaryValue8, null),
                BoundaryValue9 = DBCUtil.SetValue(table, BoundaryValue9, null),
            };
            byte[] Columns = StructToBuffer(currentData);
            table.Records.Add(Columns);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// Binary record layout, kept sequential so the bytes follow declaration order. Rate stays
        /// a float, while Boundary and every BoundaryValueN are single ints that DBCUtil resolves
        /// against the table into lists.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Input
        {
            /// <summary>
            /// ID
            /// </summary>		
            internal int Id;
            /// <summary>
            /// 推荐比例
            /// </summary>		
            internal float Rate;
            /// <summary>
            /// 边界个数
            /// </summary>		
            internal int BoundaryCount;
            /// <summary>
            /// 战力边界值
            /// </summary>		
            internal int Boundary;
            /// <summary>
            /// 对应边界上的属性
            /// </summary>		
            internal int BoundaryValue0;
            internal int BoundaryValue1;
            internal int BoundaryValue2;
            internal int BoundaryValue3;
            internal int BoundaryValue4;
            internal int BoundaryValue5;
            internal int BoundaryValue6;
            internal int BoundaryValue7;
            internal int BoundaryValue8;
            internal int BoundaryValue9;

        }

        /// <summary>
        /// Reads the first sizeof(Input) bytes of the record as an Input. The record must be at
        /// least that long, which holds for records made by StructToBuffer.
        /// </summary>
        unsafe static Input ReadFromBuffer(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* numPtr = bytes)
            {
                return *(Input*)numPtr;
            }
        }

        /// <summary>
        /// Inverse of ReadFromBuffer: the struct's bytes are copied into a new array exactly
        /// sizeof(Input) bytes long.
        /// </summary>
        unsafe static byte[] StructToBuffer(Input s)
        {
            byte[] bytes = new byte[sizeof(Input)];
            fixed (byte* numPtr = bytes)
            {
                *(Input*)numPtr = s;
            }
            return bytes;
        }

        /// <summary>
        /// 获取推荐系数
        /// </summary>
        /// <param name="fightScore"></param>
        /// <param name="damageRate"></param>
        /// <param name="defenceRate"></param>
        public void GetRate(int fightScore, out float damageRate, out float defenceRate)
        {
            // Without a matching boundary the outputs stay at 1.0 for damage and 0.0 for defence.
            int boundaryIndex = -1;
            damageRate = 1.0f;
            defenceRate = 0.0f;

            // Takes the first boundary that the score does not exceed. Example: with Boundary
            // [1000, 5000], a fightScore of 3000 gives index 1. A score of 6000 matches nothing,
            // and neither does any score when Boundary is empty.
            for (int i = 0; i < Boundary.Count; i++)
            {
                if (fightScore <= Boundary[i])
                {
                    boundaryIndex = i;
                    break;
                }
            }

            // The index must also exist in BoundaryValues, and that entry must hold at least two
            // values: element 0 is the damage rate and element 1 the defence rate. Otherwise the
            // defaults stand.
            if (boundaryIndex >= 0 && boundaryIndex < BoundaryValues.Count)
            {
                List<float> curValue = BoundaryValues[boundaryIndex];
                if (curValue.Count >= 2)
                {
                    damageRate = curValue[0];
                    defenceRate = curValue[1];
                }
            }
        }

        /// <summary>
        /// 整理边界属性到多维列表
        /// </summary>
        private void CollectBoundaryValues()
        {
            // GetRate reads BoundaryValues at the same index as the matched Boundary entry, so the
            // argument order here decides which value list belongs to which boundary.
            DBCUtil.ExtractValues<List<float>>(BoundaryValues, BoundaryCount, BoundaryValue0, BoundaryValue1, BoundaryValue2,
             BoundaryValue3, BoundaryValue4, BoundaryValue5, BoundaryValue6, BoundaryValue7, BoundaryValue8, BoundaryValue9);
        }


    }
}
