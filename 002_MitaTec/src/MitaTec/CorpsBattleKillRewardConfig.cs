/*
 * Defines one kill-count reward row and converts it between DBC rows, in-memory fields and
 * fixed-size binary records. CollectDataFromBinary reads a BinaryRecord out of the table's byte
 * record at an index and resolves each stored value through DBCUtil together with the table.
 * AddToBinary runs the reverse path: it converts each field with DBCUtil.SetValue and appends the
 * record's bytes to table.Records. The record holds six ints, 24 bytes, in declared order.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    // 军团战击杀玩家奖励
    public sealed class CorpsBattleKillRewardConfig : IData2
    {
        /// <summary>
        /// The provider matches a row when the kill count lies between m_KillCountStart and
        /// m_KillCountEnd, both inclusive.
        /// </summary>
        public int m_KillCountStart;//击杀数起始
        public int m_KillCountEnd;	//击杀数结束
        public int m_Diamond;		//奖励钻石
        public int m_Gold;		    //奖励金币
        public int m_ItemId;		//奖励物品ID
        public int m_ItemNum;		//奖励物品数量

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is read with 0 passed as the default value.
            m_KillCountStart = DBCUtil.ExtractNumeric<int>(node, "KillCountStart", 0);
            m_KillCountEnd = DBCUtil.ExtractNumeric<int>(node, "KillCountEnd", 0);
            m_Diamond = DBCUtil.ExtractNumeric<int>(node, "Diamond", 0);
            m_Gold = DBCUtil.ExtractNumeric<int>(node, "Gold", 0);
            m_ItemId = DBCUtil.ExtractNumeric<int>(node, "ItemId", 0);
            m_ItemNum = DBCUtil.ExtractNumeric<int>(node, "ItemNum", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinaryRecord r = _GetRecord_(table, index);
            m_KillCountStart = DBCUtil.ExtractInt(table, r.m_KillCountStart, 0);
            m_KillCountEnd = DBCUtil.ExtractInt(table, r.m_KillCountEnd, 0);
            m_Diamond = DBCUtil.ExtractInt(table, r.m_Diamond, 0);
            m_Gold = DBCUtil.ExtractInt(table, r.m_Gold, 0);
            m_ItemId = DBCUtil.ExtractInt(table, r.m_ItemId, 0);
            m_ItemNum = DBCUtil.ExtractInt(table, r.m_ItemNum, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            BinaryRecord r = new BinaryRecord();
            r.m_KillCountStart = DBCUtil.SetValue(table, m_KillCountStart, 0);
            r.m_KillCountEnd = DBCUtil.SetValue(table, m_KillCountEnd, 0);
            r.m_Diamond = DBCUtil.SetValue(table, m_Diamond, 0);
            r.m_Gold = DBCUtil.SetValue(table, m_Gold, 0);
            r.m_ItemId = DBCUtil.SetValue(table, m_ItemId, 0);
            r.m_ItemNum = DBCUtil.SetValue(table, m_ItemNum, 0);
            byte[] d = _ToBuffer_(r);
            table.Records.Add(d);

        }

        /// <summary>
        /// The range start serves as the row's id.
        /// </summary>
        public int GetId()
        {
            return m_KillCountStart;
        }

        /// <summary>
        /// Copies the first sizeof(BinaryRecord) bytes of the record at index into a struct. The
        /// fixed statement pins the array so the pointer stays valid during the copy, and the array
        /// must hold at least 24 bytes.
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
            // The buffer is sized exactly to the struct, so each appended record is the same
            // length that _GetRecord_ reads back.
            byte[] d = new byte[sizeof(BinaryRecord)];
            fixed (byte* p = d)
            {
                BinaryRecord* ptr = (BinaryRecord*)p;
                *ptr = v;
            }
            return d;
        }

        /// <summary>
        /// Layout is Sequential, so the bytes follow the declared field order on every runtime.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct BinaryRecord
        {
            internal int m_KillCountStart;
            internal int m_KillCountEnd;
            internal int m_Diamond;
            internal int m_Gold;
            internal int m_ItemId;
            internal int m_ItemNum;
        }

    }
}
