/*
 * Holds one row of the item compound table, read from a text row or a binary record and writable
 * back as a binary record. On the binary path, each of the six ints is converted by SetValue into
 * an int. The results are packed into a private sequential struct of six ints, 24 bytes, and the
 * struct's bytes are appended to table.Records. CollectDataFromBinary copies the bytes at an index
 * back into that struct and calls ExtractInt field by field. The struct, AddToBinary and
 * CollectDataFromBinary must keep the same field order, or values load into the wrong columns.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 物品合成表：用 PartNum 个碎片 PartId（及 MaterialNum 个材料 MaterialId）合成物品 Id，ReplaceItemId 可代替碎片。
    /// </summary>
    public sealed class ItemCompoundConfig : IData2
    {
        public int m_Id = 0;
        public int m_PartId = 0;
        public int m_PartNum = 0;
        public int m_ReplaceItemId = 0;
        public int m_MaterialId = 0;
        public int m_MaterialNum = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_PartId = DBCUtil.ExtractNumeric<int>(node, "PartId", 0);
            m_PartNum = DBCUtil.ExtractNumeric<int>(node, "PartNum", 0);
            m_ReplaceItemId = DBCUtil.ExtractNumeric<int>(node, "ReplaceItemId", 0);
            m_MaterialId = DBCUtil.ExtractNumeric<int>(node, "MaterialId", 0);
            m_MaterialNum = DBCUtil.ExtractNumeric<int>(node, "MaterialNum", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Reads the fields in the same order AddToBinary fills them, each with 0 as the
            // default, like the text path.
            ItemCompoundConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_PartId = DBCUtil.ExtractInt(table, record.PartIdValue, 0);
            m_PartNum = DBCUtil.ExtractInt(table, record.PartNumValue, 0);
            m_ReplaceItemId = DBCUtil.ExtractInt(table, record.ReplaceItemIdValue, 0);
            m_MaterialId = DBCUtil.ExtractInt(table, record.MaterialIdValue, 0);
            m_MaterialNum = DBCUtil.ExtractInt(table, record.MaterialNumValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Only the ints that SetValue returns go into the record. The packed bytes are
            // appended, so a row's index in table.Records is the order in which AddToBinary was
            // called.
            ItemCompoundConfigRecord record = new ItemCompoundConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.PartIdValue = DBCUtil.SetValue(table, m_PartId, 0);
            record.PartNumValue = DBCUtil.SetValue(table, m_PartNum, 0);
            record.ReplaceItemIdValue = DBCUtil.SetValue(table, m_ReplaceItemId, 0);
            record.MaterialIdValue = DBCUtil.SetValue(table, m_MaterialId, 0);
            record.MaterialNumValue = DBCUtil.SetValue(table, m_MaterialNum, 0);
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
        private struct ItemCompoundConfigRecord
        {
            /// <summary>
            /// Six int fields in sequential layout make a 24-byte record; changing the fields
            /// changes the layout that existing binary tables were written with.
            /// </summary>
            internal int IdValue;
            internal int PartIdValue;
            internal int PartNumValue;
            internal int ReplaceItemIdValue;
            internal int MaterialIdValue;
            internal int MaterialNumValue;
        }

        /// <summary>
        /// Pins the stored array and copies sizeof(ItemCompoundConfigRecord) bytes out as the
        /// struct, so the array at index must hold at least that many bytes.
        /// </summary>
        private static unsafe ItemCompoundConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ItemCompoundConfigRecord*)p;
            }
        }

        /// <summary>
        /// The array size comes from sizeof, so it always matches the struct as compiled, and the
        /// copy goes through a pinned pointer.
        /// </summary>
        private static unsafe byte[] GetBytes(ItemCompoundConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(ItemCompoundConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ItemCompoundConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
