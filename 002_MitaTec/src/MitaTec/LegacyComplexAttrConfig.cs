/*
 * Holds one row of the legacy combination attribute table and converts it between three forms: a
 * text table row, a fixed-size binary record and these public fields. To write binary, each field
 * goes through DBCUtil.SetValue into the nested record struct, and the struct's raw bytes are
 * appended to table.Records. To read binary, those bytes are cast back to the struct and each int
 * is resolved through DBCUtil.ExtractInt. LegacyStateInfo.UpdateLegacyComplexAttr fetches a row
 * for each carried item's id and adds Property only when the items PeerA and PeerB are both
 * carried and unlocked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 神器组合属性表。
    /// </summary>
    public sealed class LegacyComplexAttrConfig : IData2
    {
        public int Id = 0;
        public int Property = 0;
        /// <summary>
        /// Item ids of the two legacies that must both be carried and unlocked for Property to
        /// count.
        /// </summary>
        public int m_PeerA = 0;
        public int m_PeerB = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            Property = DBCUtil.ExtractNumeric<int>(node, "Property", 0);
            m_PeerA = DBCUtil.ExtractNumeric<int>(node, "PeerA", 0);
            m_PeerB = DBCUtil.ExtractNumeric<int>(node, "PeerB", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            LegacyComplexAttrConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            Property = DBCUtil.ExtractInt(table, record.PropertyValue, 0);
            m_PeerA = DBCUtil.ExtractInt(table, record.PeerAValue, 0);
            m_PeerB = DBCUtil.ExtractInt(table, record.PeerBValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            LegacyComplexAttrConfigRecord record = new LegacyComplexAttrConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.PropertyValue = DBCUtil.SetValue(table, Property, 0);
            record.PeerAValue = DBCUtil.SetValue(table, m_PeerA, 0);
            record.PeerBValue = DBCUtil.SetValue(table, m_PeerB, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct LegacyComplexAttrConfigRecord
        {
            internal int IdValue;
            internal int PropertyValue;
            internal int PeerAValue;
            internal int PeerBValue;
        }

        /// <summary>
        /// Reinterprets the stored bytes as the struct. fixed pins the array so the collector
        /// cannot move it while the bytes are read, and the array is expected to be the 16 bytes
        /// GetBytes wrote.
        /// </summary>
        private static unsafe LegacyComplexAttrConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(LegacyComplexAttrConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(LegacyComplexAttrConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(LegacyComplexAttrConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(LegacyComplexAttrConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
