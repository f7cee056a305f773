/*
 * Holds one row of the level gate table: a feature Name opens at a Level, with a Type and a screen
 * Area. The row loads from a text table row by column name or from a binary record. In the binary
 * form every field, the name included, is stored as one int returned by DBCUtil.SetValue. These
 * ints sit in the nested struct, whose raw bytes are appended to table.Records.
 * CollectDataFromBinary reverses this: it casts the bytes back and resolves each int through the
 * table, using ExtractString for the name. GetId returns m_Id, the key this row is kept under.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 功能按等级开放表：Name 的功能在 Level 级开放。
    /// </summary>
    public sealed class LevelLock : IData2
    {
        public int m_Id = 0;
        public string m_Name = "";
        public int m_Level = 0;
        public int m_Type = 0;
        /// <summary>1 为主城按钮区</summary>
        public int m_Area = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Name = DBCUtil.ExtractString(node, "Name", "");
            m_Level = DBCUtil.ExtractNumeric<int>(node, "Level", 0);
            m_Type = DBCUtil.ExtractNumeric<int>(node, "Type", 0);
            m_Area = DBCUtil.ExtractNumeric<int>(node, "Area", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            LevelLockRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            // The record holds only ints, so the name's text lives in the table and is resolved
            // back from NameValue here.
            m_Name = DBCUtil.ExtractString(table, record.NameValue, "");
            m_Level = DBCUtil.ExtractInt(table, record.LevelValue, 0);
            m_Type = DBCUtil.ExtractInt(table, record.TypeValue, 0);
            m_Area = DBCUtil.ExtractInt(table, record.AreaValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            LevelLockRecord record = new LevelLockRecord();
            // Each SetValue call passes the same default that the matching Extract call uses on
            // load, so the write and read sides agree.
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.NameValue = DBCUtil.SetValue(table, m_Name, "");
            record.LevelValue = DBCUtil.SetValue(table, m_Level, 0);
            record.TypeValue = DBCUtil.SetValue(table, m_Type, 0);
            record.AreaValue = DBCUtil.SetValue(table, m_Area, 0);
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
        private struct LevelLockRecord
        {
            internal int IdValue;
            internal int NameValue;
            internal int LevelValue;
            internal int TypeValue;
            internal int AreaValue;
        }

        /// <summary>
        /// fixed pins the byte array while it is reinterpreted as the struct. The array must be the
        /// 20 bytes GetBytes produced.
        /// </summary>
        private static unsafe LevelLockRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(LevelLockRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(LevelLockRecord record)
        {
            byte[] bytes = new byte[sizeof(LevelLockRecord)];
            fixed (byte* p = bytes)
            {
                *(LevelLockRecord*)p = record;
            }
            return bytes;
        }
    }
}
