/*
 * One partner combat table row: ids for the entry, partner and unit, a selection weight and a
 * fragment count. It is filled from a DBC row by column name, with missing values defaulting to 0,
 * or from a binary record that TakeOutRecord copies out of the table's byte array. AddToBinary
 * reverses that path: it turns each field into a stored value with DBCUtil.SetValue and appends
 * the struct's bytes as a new record.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class PartnerCombatConfig : IData2
    {
        public int Id;
        public int PartnerId;
        public int UnitId;
        /// <summary>
        /// PartnerCombatConfigProvider reads this as the entry's share of the random draw.
        /// </summary>
        public int Weight;
        public int FragmentCount;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            this.PartnerId = DBCUtil.ExtractNumeric<int>(node, "PartnerId", 0);
            this.UnitId = DBCUtil.ExtractNumeric<int>(node, "UnitId", 0);
            this.Weight = DBCUtil.ExtractNumeric<int>(node, "Weight", 0);
            this.FragmentCount = DBCUtil.ExtractNumeric<int>(node, "FragmentCount", 0);

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PartnerCombatRecord data = this.TakeOutRecord(table, index);
            // Each record field holds what DBCUtil.SetValue returned, so it goes back through
            // DBCUtil.ExtractInt rather than being used directly.
            this.Id = DBCUtil.ExtractInt(table, data.Id10, 0);
            this.PartnerId = DBCUtil.ExtractInt(table, data.PartnerId2, 0);
            this.UnitId = DBCUtil.ExtractInt(table, data.UnitId2, 0);
            this.Weight = DBCUtil.ExtractInt(table, data.Weight6, 0);
            this.FragmentCount = DBCUtil.ExtractInt(table, data.FragmentCount, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Field order in the initializer does not matter; the struct layout sets the byte
            // order.
            byte[] record = WriteToBytes(new PartnerCombatRecord()
            {
                Id10 = DBCUtil.SetValue(table, this.Id, 0),
                PartnerId2 = DBCUtil.SetValue(table, this.PartnerId, 0),
                UnitId2 = DBCUtil.SetValue(table, this.UnitId, 0),
                Weight6 = DBCUtil.SetValue(table, this.Weight, 0),
                FragmentCount = DBCUtil.SetValue(table, this.FragmentCount, 0),
            });

            table.Records.Add(record);
        }

        public int GetId() { return this.Id; }

        private unsafe PartnerCombatRecord TakeOutRecord(BinaryTable table, int index)
        {
            byte[] data = table.Records[index];
            fixed(byte* pData = data)
            {
                return *(PartnerCombatRecord*)pData;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(PartnerCombatRecord) bytes, twenty for five ints, and writes
        /// the struct at offset 0 while the array is pinned.
        /// </summary>
        private static unsafe byte[] WriteToBytes(PartnerCombatRecord con)
        {
            int length = sizeof(PartnerCombatRecord);
            byte[] result = new byte[length];
            fixed(byte* pResult = result)
            {
                PartnerCombatRecord* pGoods = (PartnerCombatRecord*)pResult;
                *pGoods = con;
            }
            return result;
        }



        /// <summary>
        /// Fields are laid out in declared order, so stored bytes read back correctly only with the
        /// struct that wrote them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PartnerCombatRecord
        {
            internal int Id10;
            internal int PartnerId2;
            internal int UnitId2;
            internal int Weight6;
            internal int FragmentCount;
        };
    }
}
