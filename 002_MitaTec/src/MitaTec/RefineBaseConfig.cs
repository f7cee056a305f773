/*
 * Holds one row of a table keyed by refine level, with an equipment level, an effect string and an
 * icon string, and moves that row between a DBC row and a BinaryTable record. A binary record is a
 * block of four ints, one per field, each being what SetValue returned when the value was stored
 * in the table. Reading passes those ints back to the same table to recover the values.
 * PostFillData runs last in both fill paths.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class RefineBaseConfig : IData2
    {
        public int m_RefineLevel;
        public int m_EquipmentLevel;
        public string m_Effect;
        public string m_Icon;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_RefineLevel = DBCUtil.ExtractNumeric<int>(node, "洗练等级", 0);
            m_EquipmentLevel = DBCUtil.ExtractNumeric<int>(node, "装备等级", 0);
            m_Effect = DBCUtil.ExtractString(node, "特效", "");
            m_Icon = DBCUtil.ExtractString(node, "图标", "");
            this.PostFillData();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record holds the ints that SetValue returned, not the values themselves; each
            // Extract call below resolves one of them against this same table.
            HeroDescs x = this.ptbytes2structs(table, index);
            m_RefineLevel = DBCUtil.ExtractInt(table, x.idx_m_RefineLevel, 0);
            m_EquipmentLevel = DBCUtil.ExtractInt(table, x.idx_m_EquipmentLevel, 0);
            m_Effect = DBCUtil.ExtractString(table, x.idx_m_Effect, "");
            m_Icon = DBCUtil.ExtractString(table, x.idx_m_Icon, "");
            this.PostFillData();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            HeroDescs x = new HeroDescs();
            x.idx_m_RefineLevel = DBCUtil.SetValue(table, m_RefineLevel, 0);
            x.idx_m_EquipmentLevel = DBCUtil.SetValue(table, m_EquipmentLevel, 0);
            x.idx_m_Effect = DBCUtil.SetValue(table, m_Effect, "");
            x.idx_m_Icon = DBCUtil.SetValue(table, m_Icon, "");
            // The struct is four 4-byte ints, so each record appended here is 16 bytes. Its
            // position in Records is the index a later CollectDataFromBinary must be given.
            byte[] data = structs2pbytes(x);
            table.Records.Add(data);
        }

        /// <summary>
        /// Refine level doubles as the id, so two rows with the same refine level report the same
        /// id.
        /// </summary>
        public int GetId()
        {
            return m_RefineLevel;
        }

        /// <summary>
        /// Sequential layout keeps the declared field order, so a binary file written by another
        /// build lines up.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct HeroDescs
        {
            public int idx_m_RefineLevel;
            public int idx_m_EquipmentLevel;
            public int idx_m_Effect;
            public int idx_m_Icon;
        };

        private HeroDescs ptbytes2structs(BinaryTable inTable, int inRecordIdx)
        {
            HeroDescs outStruct;
            unsafe
            {
                // Pinning keeps the array from moving while its bytes are read as a HeroDescs. An
                // empty record throws at [0], and the record must hold at least sizeof(HeroDescs)
                // bytes.
                fixed(byte* pPoint = &inTable.Records[inRecordIdx][0])
                {
                    outStruct = *((HeroDescs*)pPoint);
                }
            }
            return outStruct;
        }
        
        private static unsafe byte[] structs2pbytes(HeroDescs inStruct)
        {
            // The buffer is exactly the struct's size, 16 bytes, and the pointer write below fills
            // all of it in field order.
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

        private void PostFillData()
        {
            // 额外的初始化工作，放在这里
        }

    }
}
