/*
 * Holds one row of a table that pairs a count with a gold cost, filled from a DBC row or a
 * BinaryTable record and written back by AddToBinary. The binary record is two 4-byte ints, 8
 * bytes in all, each being what SetValue returned when the field was stored. Reading passes those
 * ints back to the same table to recover the values. Unlike the refine rows, there is no
 * PostFillData step after either fill.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class RefreshPartnerCombatConfig : IData2
    {
        public int BuyCount;
        public int CostGold;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            BuyCount = DBCUtil.ExtractNumeric<int>(node, "刷新行动点的次数", 0);
            CostGold = DBCUtil.ExtractNumeric<int>(node, "花费的金币数", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            HeroDescs x = this.ptbytes2structs(table, index);
            BuyCount = DBCUtil.ExtractInt(table, x.idx_BuyCount, 0);
            CostGold = DBCUtil.ExtractInt(table, x.idx_CostGold, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            HeroDescs x = new HeroDescs();
            x.idx_BuyCount = DBCUtil.SetValue(table, BuyCount, 0);
            x.idx_CostGold = DBCUtil.SetValue(table, CostGold, 0);
            byte[] data = structs2pbytes(x);
            table.Records.Add(data);
        }

        public int GetId()
        {
            // BuyCount doubles as the id, so two rows with the same count report the same id.
            return BuyCount;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct HeroDescs
        {
            public int idx_BuyCount;
            public int idx_CostGold;
        };

        private HeroDescs ptbytes2structs(BinaryTable inTable, int inRecordIdx)
        {
            HeroDescs outStruct;
            unsafe
            {
                // The record must hold at least 8 bytes, and an empty record throws at [0].
                fixed(byte* pPoint = &inTable.Records[inRecordIdx][0])
                {
                    outStruct = *((HeroDescs*)pPoint);
                }
            }
            return outStruct;
        }
        
        private static unsafe byte[] structs2pbytes(HeroDescs inStruct)
        {
            byte[] outBytes = new byte[sizeof(HeroDescs)];
            unsafe
            {
                fixed(byte* pPoint = &outBytes[0])
                {
                    HeroDescs* pStruct = (HeroDescs*)pPoint;
                    *pStruct = inStruct;
                }
            }
            return outBytes;
        }
    }
}
