/*
 * Represents one buy-partner-combat row made of three integers. A row can be read from a DBC row
 * by named columns or from a fixed-size binary record, and it can be written back as such a
 * record. GetId returns BuyCount, so lookups by id on this row are keyed by buy count.
 */
using System.Runtime.InteropServices;
namespace MitaTec
{
    public sealed class BuyPartnerCombatConfig : IData2
    {
        public int BuyCount;
        public int CostDiamond;
        public int GainCount;
        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column name comes from the string table, and 0 is the default argument passed
            // to the extractor.
            this.BuyCount = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(66994), 0);
            this.CostDiamond = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(67014), 0);
            this.GainCount = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(67040), 0);
            return true;
        }
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record's fields hold what DBCUtil.SetValue returned in AddToBinary, and
            // ExtractInt resolves each one against the table to get the integer back.
            BuyPartnerCombatConfig.BinaryRecord structure = this.GetRecord(table, index);
            this.BuyCount = DBCUtil.ExtractInt(table, structure.BuyCount2, 0);
            this.CostDiamond = DBCUtil.ExtractInt(table, structure.CostDiamond2, 0);
            this.GainCount = DBCUtil.ExtractInt(table, structure.GainCount2, 0);
            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            byte[] data = BuyPartnerCombatConfig.ToBytes(new BuyPartnerCombatConfig.BinaryRecord
            {
                BuyCount2 = DBCUtil.SetValue(table, this.BuyCount, 0), 
                CostDiamond2 = DBCUtil.SetValue(table, this.CostDiamond, 0), 
                GainCount2 = DBCUtil.SetValue(table, this.GainCount, 0)
            });
            // Records are appended, so the index that CollectDataFromBinary later receives is the
            // record's position in append order.
            table.Records.Add(data);
        }
        public int GetId()
        {
            return this.BuyCount;
        }
        private unsafe BuyPartnerCombatConfig.BinaryRecord GetRecord(BinaryTable table, int index)
        {
            byte[] array = table.Records[index];
            BuyPartnerCombatConfig.BinaryRecord result;
            // Pinning keeps the garbage collector from moving the array while the pointer is read.
            // The array must hold at least sizeof(BinaryRecord) bytes, which is 12 for three ints.
            // Dereferencing copies the struct out.
            fixed (byte* ptr = array)
            {
                result = *(BuyPartnerCombatConfig.BinaryRecord*)ptr;
            }
            return result;
        }
        private static unsafe byte[] ToBytes(BuyPartnerCombatConfig.BinaryRecord record)
        {
            byte[] array = new byte[sizeof(BuyPartnerCombatConfig.BinaryRecord)];
            fixed (byte* ptr = array)
            {
                BuyPartnerCombatConfig.BinaryRecord* ptr2 = (BuyPartnerCombatConfig.BinaryRecord*)ptr;
                *ptr2 = record;
            }
            return array;
        }
        /// <summary>
        /// Sequential layout keeps the fields in declared order in memory. Reordering or adding
        /// fields therefore changes the byte format that GetRecord and ToBytes share.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct BinaryRecord
        {
            internal int BuyCount2;

            internal int CostDiamond2;

            internal int GainCount2;
        }
    }
}
