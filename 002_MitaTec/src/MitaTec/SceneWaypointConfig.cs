/*
 * Describes one scene waypoint path: an ID and a flat list of float coordinates. Rows come either
 * from a DBC text row, where the list is read from the 坐标点的集合 column, or from a binary record in
 * the two-int Input layout. AddToBinary writes that layout back.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace MitaTec
{
    /// <summary>
    /// 场景路径配置
    /// </summary>
    public sealed class SceneWaypointConfig : IData2
    {
        #region Properties

        /// <summary>
        /// ID
        /// </summary>		
        public int Id;
        /// <summary>
        /// 坐标点的集合
        /// </summary>
        public List<float> WayPoints;

        #endregion


        public bool CollectDataFromDBC(DBC_Row node)
        {            
            Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            WayPoints = DBCUtil.ExtractNumericList<float>(node, "坐标点的集合", null);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            Input currentData = ReadFromBuffer(table, index);
            Id = DBCUtil.ExtractInt(table, currentData.Id, 0);
            // DBCUtil turns the stored int back into the float list, using the same table the
            // record was written to.
            WayPoints = DBCUtil.ExtractFloatList(table, currentData.WayPoints, null);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            Input currentData = new Input()
            {
                Id = DBCUtil.SetValue(table, Id, 0),
                WayPoints = DBCUtil.SetValue(table, WayPoints, null)
            };
            byte[] Columns = StructToBuffer(currentData);
            table.Records.Add(Columns);
        }

        public int GetId()
        {
            return Id;
        }


        /// <summary>
        /// Record of two ints: the ID and the int DBCUtil produces for the waypoint list.
        /// Sequential layout keeps ReadFromBuffer and StructToBuffer in step, and each record is
        /// exactly sizeof(Input) bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Input
        {
            /// <summary>
            /// ID
            /// </summary>		
            internal int Id;
            /// <summary>
            /// 坐标点的集合
            /// </summary>
            internal int WayPoints;
        }

        /// <summary>
        /// Expects a record at least sizeof(Input) bytes long, as produced by StructToBuffer.
        /// </summary>
        unsafe static Input ReadFromBuffer(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* numPtr = bytes)
            {
                return *(Input*)numPtr;
            }
        }

        unsafe static byte[] StructToBuffer(Input s)
        {
            byte[] bytes = new byte[sizeof(Input)];
            fixed (byte* numPtr = bytes)
            {
                *(Input*)numPtr = s;
            }
            return bytes;
        }
    }



}
