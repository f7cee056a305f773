/*
 * A row type that loads from a text DBC row or from a binary table and can append itself to a
 * binary table. Both loaders fill the same fields and then call AfterCollect, which derives m_Type
 * by casting m_TypeValue, so m_Type is right only after a load. In binary form each field is one
 * int, the value DBCUtil.SetValue returned for it. These ints are laid out in a sequential private
 * struct that is copied to and from a record's bytes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 远征怪物表的一行：战力达到 FightingScore 时，LinkId 的单位使用对应的 AttributeId 属性。
    /// </summary>
    public sealed class ExpeditionMonsterConfig : IData2
    {
        public int m_Id = 0;
        /// <summary>MonsterType</summary>
        public int m_TypeValue = 0;
        public int m_FightingScore = 0;
        public List<int> m_LinkId;
        /// <summary>与 LinkId 一一对应的 ExpeditionMonsterAttrConfig id</summary>
        public List<int> m_AttributeId;
        public MonsterType m_Type = MonsterType.Normal;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_TypeValue = DBCUtil.ExtractNumeric<int>(node, "Type", 0);
            m_FightingScore = DBCUtil.ExtractNumeric<int>(node, "FightingScore", 0);
            // A missing list defaults to null, not an empty list, so readers of m_LinkId and
            // m_AttributeId must allow for null.
            m_LinkId = DBCUtil.ExtractNumericList<int>(node, "LinkId", null);
            m_AttributeId = DBCUtil.ExtractNumericList<int>(node, "AttributeId", null);
            AfterCollect();
            // Returns true whatever was read.
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExpeditionMonsterConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_TypeValue = DBCUtil.ExtractInt(table, record.TypeValueValue, 0);
            m_FightingScore = DBCUtil.ExtractInt(table, record.FightingScoreValue, 0);
            m_LinkId = DBCUtil.ExtractIntList(table, record.LinkIdValue, null);
            m_AttributeId = DBCUtil.ExtractIntList(table, record.AttributeIdValue, null);
            AfterCollect();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ExpeditionMonsterConfigRecord record = new ExpeditionMonsterConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.TypeValueValue = DBCUtil.SetValue(table, m_TypeValue, 0);
            record.FightingScoreValue = DBCUtil.SetValue(table, m_FightingScore, 0);
            // The typed null selects the SetValue overload for int arrays as the default.
            record.LinkIdValue = DBCUtil.SetValue(table, m_LinkId, (int[])null);
            record.AttributeIdValue = DBCUtil.SetValue(table, m_AttributeId, (int[])null);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        private void AfterCollect()
        {
            // An unlisted number still casts without error and gives a MonsterType with no named
            // member.
            m_Type = (MonsterType)m_TypeValue;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ExpeditionMonsterConfigRecord
        {
            internal int IdValue;
            internal int TypeValueValue;
            internal int FightingScoreValue;
            internal int LinkIdValue;
            internal int AttributeIdValue;
        }

        private static unsafe ExpeditionMonsterConfigRecord GetRecord(BinaryTable table, int index)
        {
            // The record must hold at least the struct's size, five ints or 20 bytes, for this
            // pointer read to stay inside the array.
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ExpeditionMonsterConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ExpeditionMonsterConfigRecord record)
        {
            // The buffer is exactly the struct's size, so every record written is 20 bytes,
            // matching what GetRecord reads.
            byte[] bytes = new byte[sizeof(ExpeditionMonsterConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ExpeditionMonsterConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
