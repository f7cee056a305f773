/*
 * One row of the multi-player instance monster table, holding only its id. The id comes either
 * from a text table row by its "Id" column or from a binary table record. AddToBinary writes it
 * back as a fixed-size record whose byte layout is the private struct.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 多人副本怪物表。
    /// </summary>
    public sealed class MpveMonsterConfig : IData2
    {
        public int m_Id = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            MpveMonsterConfigRecord record = GetRecord(table, index);
            // The record holds what SetValue returned on writing, and ExtractInt resolves it
            // through the same table.
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            MpveMonsterConfigRecord record = new MpveMonsterConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MpveMonsterConfigRecord
        {
            internal int IdValue;
        }

        /// <summary>
        /// Reads the struct straight from the record's bytes, so the array at index must be at
        /// least as long as the struct, as GetBytes makes it.
        /// </summary>
        private static unsafe MpveMonsterConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(MpveMonsterConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(MpveMonsterConfigRecord record)
        {
            // One int field, so every record is 4 bytes long.
            byte[] bytes = new byte[sizeof(MpveMonsterConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(MpveMonsterConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
