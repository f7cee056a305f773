/*
 * Maps one robot nick row, an integer id and a nick string, between DBC columns, an object in
 * memory and an eight-byte binary record. CollectDataFromDBC and CollectDataFromBinary fill the
 * same two fields. AddToBinary appends a record built from them, and GetId returns Id as the row
 * key.
 */
namespace MitaTec
{
    public sealed class GowRobotNickConfig : IData2
    {
        public bool CollectDataFromDBC( DBC_Row node )
        {
            this.Id = DBCUtil.ExtractNumeric<int>(node, "id", 0);
            this.Nick = DBCUtil.ExtractString(node, "nick", "");
            return true;
        }

        public bool CollectDataFromBinary( BinaryTable table, int index )
        {
            RobotNickRecord node = this.QueryRecord(table, index);
            this.Id = DBCUtil.ExtractInt(table, node.Id7, 0);
            // Nick2 holds the int that SetValue produced for the string, not the text itself.
            // ExtractString resolves it against the same table and falls back to an empty string.
            this.Nick = DBCUtil.ExtractString(table, node.Nick2, "");
            return true;
        }

        public void AddToBinary( BinaryTable table )
        {
            RobotNickRecord record = new RobotNickRecord();
            record.Id7 = DBCUtil.SetValue(table, this.Id, 0);
            record.Nick2 = DBCUtil.SetValue(table, this.Nick, "");
            byte[] data = StructToBytes(record);
            table.Records.Add(data);
        }

        public int GetId( )
        {
            return this.Id;
        }

        private unsafe RobotNickRecord QueryRecord( BinaryTable table, int index )
        {
            byte[] array = table.Records[index];
            RobotNickRecord record;
            fixed (byte* ptr = array)
            {
                // Reinterprets the first sizeof(RobotNickRecord) bytes of the stored row, eight
                // bytes for the two ints.
                record = *(RobotNickRecord*)ptr;
            }
            return record;
        }

        private static unsafe byte[] StructToBytes( RobotNickRecord record )
        {
            // The array is sized exactly to the struct, which matches what QueryRecord reads back.
            byte[] array = new byte[sizeof(RobotNickRecord)];
            fixed (byte* ptr = array)
            {
                *(RobotNickRecord*)ptr = record;
            }
            return array;
        }

        public int Id;
        public string Nick;

        /// <summary>
        /// With sequential layout the fields keep their declared order, so binary tables must be
        /// written and read with this same struct.
        /// </summary>
        [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct RobotNickRecord
        {
            internal int Id7;
            internal int Nick2;
        }
    }
}
