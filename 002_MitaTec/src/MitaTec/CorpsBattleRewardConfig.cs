/*
 * Defines one battle reward row, made up of diamonds, gold and one item with a count, keyed by
 * m_Id, and converts it between DBC rows, fields and binary records. CollectDataFromBinary and
 * AddToBinary are inverse paths over a BinaryRecord of five ints, 20 bytes. Each value passes
 * through DBCUtil together with the table.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    //军团战奖励配置
    public sealed class CorpsBattleRewardConfig : IData2
    {
        public int m_Id;	        //id
        public int m_Diamond;		//奖励钻石
        public int m_Gold;		    //奖励金币
        public int m_ItemId;		//奖励物品ID
        public int m_ItemNum;		//奖励物品数量

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read with 0 passed as the default value.
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Diamond = DBCUtil.ExtractNumeric<int>(node, "Diamond", 0);
            m_Gold = DBCUtil.ExtractNumeric<int>(node, "Gold", 0);
            m_ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId", 0);
            m_ItemNum = DBCUtil.ExtractNumeric<int>(node, "ItemNum", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinaryRecord r = _GetRecord_(table, index);
            m_Id = DBCUtil.ExtractInt(table, r.m_Id, 0);
            m_Diamond = DBCUtil.ExtractInt(table, r.m_Diamond, 0);
            m_Gold = DBCUtil.ExtractInt(table, r.m_Gold, 0);
            m_ItemId = DBCUtil.ExtractInt(table, r.m_ItemId, 0);
            m_ItemNum = DBCUtil.ExtractInt(table, r.m_ItemNum, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BinaryRecord r = new BinaryRecord();
            r.m_Id = DBCUtil.SetValue(table, m_Id, 0);
            r.m_Diamond = DBCUtil.SetValue(table, m_Diamond, 0);
            r.m_Gold = DBCUtil.SetValue(table, m_Gold, 0);
            r.m_ItemId = DBCUtil.SetValue(table, m_ItemId, 0);
            r.m_ItemNum = DBCUtil.SetValue(table, m_ItemNum, 0);
            byte[] d = _ToBuffer_(r);
            table.Records.Add(d);

        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Same pinned copy as the other configs; the record array must hold at least 20 bytes.
        /// </summary>
        unsafe BinaryRecord _GetRecord_(BinaryTable table, int index)
        {
            byte[] d = table.Records[index];
            BinaryRecord r;
            fixed (byte* p = d)
            {
                r = *((BinaryRecord*)p);
            }
            return r;
        }

        unsafe static byte[] _ToBuffer_(BinaryRecord v)
        {
            // The buffer is sized exactly to the struct, so every appended record is 20 bytes
            // long.
            byte[] d = new byte[sizeof(BinaryRecord)];
            fixed (byte* p = d)
            {
                BinaryRecord* ptr = (BinaryRecord*)p;
                *ptr = v;
            }
            return d;
        }

        /// <summary>
        /// Sequential layout keeps the declared field order in the binary.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinaryRecord
        {
            /// <summary>
            /// Field order here sets the byte offsets, so it must stay aligned with existing binary
            /// files.
            /// </summary>
            internal int m_Id;
            internal int m_Diamond;
            internal int m_Gold;
            internal int m_ItemId;
            internal int m_ItemNum;
        }

    }
}
