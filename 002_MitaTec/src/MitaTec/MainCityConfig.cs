/*
 * Holds one main city row: an id, a name and a level. It fills from a text table row by column
 * name or from a binary record. In the binary form, each field becomes an int from
 * DBCUtil.SetValue inside the nested struct, whose raw bytes are appended to table.Records.
 * CollectDataFromBinary casts the bytes at an index back to the struct and resolves each int,
 * reading the name through ExtractString. Both collect methods return true without checking the
 * values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 主城表。
    /// </summary>
    public sealed class MainCityConfig : IData2
    {
        public int m_Id = 0;
        public string m_Name = "";
        public int m_Level = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_Name = DBCUtil.ExtractString(node, "Name", "");
            m_Level = DBCUtil.ExtractNumeric<int>(node, "Level", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            MainCityConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            // The struct stores only an int for the name, so the text is resolved back through the
            // table.
            m_Name = DBCUtil.ExtractString(table, record.NameValue, "");
            m_Level = DBCUtil.ExtractInt(table, record.LevelValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            MainCityConfigRecord record = new MainCityConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.NameValue = DBCUtil.SetValue(table, m_Name, "");
            record.LevelValue = DBCUtil.SetValue(table, m_Level, 0);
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
        private struct MainCityConfigRecord
        {
            internal int IdValue;
            internal int NameValue;
            internal int LevelValue;
        }

        /// <summary>
        /// fixed pins the byte array during the cast. The array must hold the 12 bytes GetBytes
        /// wrote.
        /// </summary>
        private static unsafe MainCityConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(MainCityConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(MainCityConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(MainCityConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(MainCityConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
