/*
 * Holds one row of the UI table and moves it between two forms: a text DBC row, and a binary table
 * record. The binary record is read and written through a fixed struct of three ints. AddToBinary
 * passes each field to DBCUtil.SetValue, keeps the returned ints in that struct and appends its
 * raw bytes to the table. CollectDataFromBinary reinterprets the stored bytes as the struct and
 * hands each int back to the matching DBCUtil extractor. Both collect methods always return true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 界面表：返回键是否关闭该界面。
    /// </summary>
    public sealed class UiConfig : IData2
    {
        public int m_Id = 0;
        public string m_WindowName = "";
        public bool m_IsCloseByReturnBtn = false;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_WindowName = DBCUtil.ExtractString(node, "WindowName", "");
            m_IsCloseByReturnBtn = DBCUtil.ExtractBool(node, "IsCloseByReturnBtn", false);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            UiConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_WindowName = DBCUtil.ExtractString(table, record.WindowNameValue, "");
            m_IsCloseByReturnBtn = DBCUtil.ExtractBool(table, record.IsCloseByReturnBtnValue, false);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            UiConfigRecord record = new UiConfigRecord();
            // Each SetValue result is an int stored in the record. Loading passes that same int
            // back to ExtractInt, ExtractString or ExtractBool, even for the string and bool
            // fields.
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.WindowNameValue = DBCUtil.SetValue(table, m_WindowName, "");
            record.IsCloseByReturnBtnValue = DBCUtil.SetValue(table, m_IsCloseByReturnBtn, false);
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
        private struct UiConfigRecord
        {
            internal int IdValue;
            internal int WindowNameValue;
            internal int IsCloseByReturnBtnValue;
        }

        private static unsafe UiConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reinterprets the first 12 bytes of the stored record (three ints) as the struct,
                // so every record must be at least that long, as GetBytes makes it.
                return *(UiConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(UiConfigRecord record)
        {
            // The buffer is exactly the struct's size, so the whole record is copied and adding a
            // field grows every new record.
            byte[] bytes = new byte[sizeof(UiConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(UiConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
