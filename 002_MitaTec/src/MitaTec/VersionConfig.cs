/*
 * Holds one row of the version table: an id, four numeric parts and a text suffix. The row
 * converts between a text DBC row and a binary record. AddToBinary passes each field to
 * DBCUtil.SetValue, keeps the six returned ints in a sequential struct and appends the struct's
 * raw bytes to the table. CollectDataFromBinary reads those bytes back into the struct and hands
 * each int to the matching DBCUtil extractor. The record carries no field names, so the struct's
 * field order and the extractor used for each field must match what was written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 版本号表（Data/version.bin）。
    /// </summary>
    public sealed class VersionConfig : IData2
    {
        public int m_Id = 0;
        public int m_MainNum = 0;
        public int m_SubNum = 0;
        public int m_StepNum = 0;
        public int m_DateNum = 0;
        public string m_GreekSymbols = "";

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_MainNum = DBCUtil.ExtractNumeric<int>(node, "MainNum", 0);
            m_SubNum = DBCUtil.ExtractNumeric<int>(node, "SubNum", 0);
            m_StepNum = DBCUtil.ExtractNumeric<int>(node, "StepNum", 0);
            m_DateNum = DBCUtil.ExtractNumeric<int>(node, "DateNum", 0);
            m_GreekSymbols = DBCUtil.ExtractString(node, "GreekSymbols", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            VersionConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_MainNum = DBCUtil.ExtractInt(table, record.MainNumValue, 0);
            m_SubNum = DBCUtil.ExtractInt(table, record.SubNumValue, 0);
            m_StepNum = DBCUtil.ExtractInt(table, record.StepNumValue, 0);
            m_DateNum = DBCUtil.ExtractInt(table, record.DateNumValue, 0);
            m_GreekSymbols = DBCUtil.ExtractString(table, record.GreekSymbolsValue, "");
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            VersionConfigRecord record = new VersionConfigRecord();
            // Each SetValue result is an int stored in the record. Loading passes that same int
            // back to ExtractInt or ExtractString, even for the string field.
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.MainNumValue = DBCUtil.SetValue(table, m_MainNum, 0);
            record.SubNumValue = DBCUtil.SetValue(table, m_SubNum, 0);
            record.StepNumValue = DBCUtil.SetValue(table, m_StepNum, 0);
            record.DateNumValue = DBCUtil.SetValue(table, m_DateNum, 0);
            record.GreekSymbolsValue = DBCUtil.SetValue(table, m_GreekSymbols, "");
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
        private struct VersionConfigRecord
        {
            internal int IdValue;
            internal int MainNumValue;
            internal int SubNumValue;
            internal int StepNumValue;
            internal int DateNumValue;
            internal int GreekSymbolsValue;
        }

        private static unsafe VersionConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // The stored record must hold at least 24 bytes (six ints), as GetBytes writes
                // them.
                return *(VersionConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(VersionConfigRecord record)
        {
            // Sized from the struct, so adding a field to VersionConfigRecord also grows every
            // newly written record.
            byte[] bytes = new byte[sizeof(VersionConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(VersionConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
