/*
 * One row of the string dictionary holds an ID, a lookup key and the text the key maps to. A row
 * is filled from a DBC text row or from a binary record, and AddToBinary writes it back. The
 * nested Key class gives code constant names for the keys it refers to, and each constant's value
 * equals its own name.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class StrDictionary : IData2
    {
        /// <summary>
        /// 代码里直接用到的字符串 KEY
        /// </summary>
        public static class Key
        {
            public const string StrDictionary_String_10 = "StrDictionary_String_10";
            public const string StrDictionary_String_107 = "StrDictionary_String_107";
            public const string StrDictionary_String_478 = "StrDictionary_String_478";
            public const string StrDictionary_String_501 = "StrDictionary_String_501";
            public const string StrDictionary_String_509 = "StrDictionary_String_509";
            public const string StrDictionary_String_510 = "StrDictionary_String_510";
            public const string StrDictionary_String_511 = "StrDictionary_String_511";
            public const string StrDictionary_String_513 = "StrDictionary_String_513";
            public const string StrDictionary_String_514 = "StrDictionary_String_514";
            public const string StrDictionary_String_515 = "StrDictionary_String_515";
            public const string StrDictionary_String_516 = "StrDictionary_String_516";
            public const string StrDictionary_String_518 = "StrDictionary_String_518";
            public const string StrDictionary_String_519 = "StrDictionary_String_519";
            public const string StrDictionary_String_521 = "StrDictionary_String_521";
            public const string StrDictionary_String_522 = "StrDictionary_String_522";
            public const string StrDictionary_String_524 = "StrDictionary_String_524";
        }

        public int m_Id;
        public string m_Key;     // 字符串KEY值
        /// <summary>
        /// In the binary record this column is stored in the field named Text.
        /// </summary>
        public string m_String;  // 字符串内容

        /// <summary>
        /// Three ints, 12 bytes. Key and Text hold the ints that SetValue returned for the two
        /// strings, and ExtractString turns those ints back into text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        struct StrDictionaryRecord
        {
            internal int Id;
            internal int Key;
            internal int Text;
        }

        /// <summary>
        /// Reads columns ID, Key and String, and returns true in every case.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "ID", 0);
            m_Key = DBCUtil.ExtractString(node, "Key", "");
            m_String = DBCUtil.ExtractString(node, "String", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            StrDictionaryRecord info = GetData(table, index);
            m_Id = DBCUtil.ExtractInt(table, info.Id, 0);
            m_Key = DBCUtil.ExtractString(table, info.Key, "");
            m_String = DBCUtil.ExtractString(table, info.Text, "");
            return true;
        }

        /// <summary>
        /// Adds one record at the end of table.Records, in the struct order Id, Key, Text.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            StrDictionaryRecord data;
            data.Id = DBCUtil.SetValue(table, m_Id, 0);
            data.Key = DBCUtil.SetValue(table, m_Key, "");
            data.Text = DBCUtil.SetValue(table, m_String, "");
            byte[] bin = ToBytes(data);
            table.Records.Add(bin);
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Pins the record and reads it as a StrDictionaryRecord, so the record must be at least 12
        /// bytes long.
        /// </summary>
        private unsafe StrDictionaryRecord GetData(BinaryTable tab, int index)
        {
            byte[] buf = tab.Records[index];
            fixed (byte* ptr = buf)
            {
                return *(StrDictionaryRecord*)ptr;
            }
        }

        /// <summary>
        /// Writes the struct into a new 12-byte array, the format GetData reads.
        /// </summary>
        private unsafe static byte[] ToBytes(StrDictionaryRecord data)
        {
            byte[] buf = new byte[sizeof(StrDictionaryRecord)];
            fixed (byte* ptr = buf)
            {
                StrDictionaryRecord* d = (StrDictionaryRecord*)ptr;
                *d = data;
            }
            return buf;
        }
    }
}
