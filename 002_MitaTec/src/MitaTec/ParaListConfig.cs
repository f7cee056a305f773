/*
 * One row of the parameter list table, holding an id and an integer value. It is filled from a DBC
 * text row by column name, or from a fixed-size binary record, and can be written back as such a
 * record. The binary form is an unmanaged struct copied in and out of a byte array, so the struct
 * layout decides how the bytes are read.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class ParaListConfig : IData2
    {
        public int m_Id;
        public int m_IntValue;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            this.m_IntValue = DBCUtil.ExtractNumeric<int>(node, "IntValue", 0);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ParaListRecord data = this.TakeOutRecord(table, index);
            this.m_Id = DBCUtil.ExtractInt(table, data.Id, 0);
            this.m_IntValue = DBCUtil.ExtractInt(table, data.IntValue, 0);

            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] record = WriteToBytes(new ParaListRecord()
            {
                Id = DBCUtil.SetValue(table, this.m_Id, 0),
                IntValue = DBCUtil.SetValue(table, this.m_IntValue, 0),
            });

            // Records are appended, so a row's index in the table is its order of addition.
            table.Records.Add(record);
        }

        public int GetId() { return this.m_Id; }

        /// <summary>
        /// Pins the row's byte array and copies the struct from its start; the array needs at least
        /// sizeof(ParaListRecord) bytes, which is eight for two ints.
        /// </summary>
        private unsafe ParaListRecord TakeOutRecord(BinaryTable table, int index)
        {
            byte[] data = table.Records[index];
            fixed(byte* pData = data)
            {
                return *(ParaListRecord*)pData;
            }
        }

        private static unsafe byte[] WriteToBytes(ParaListRecord con)
        {
            int length = sizeof(ParaListRecord);
            byte[] result = new byte[length];
            fixed(byte* pResult = result)
            {
                ParaListRecord* pGoods = (ParaListRecord*)pResult;
                *pGoods = con;
            }
            return result;
        }



        [StructLayout(LayoutKind.Sequential)]
        private struct ParaListRecord
        {
            internal int Id;
            internal int IntValue;
        };
    }
}
