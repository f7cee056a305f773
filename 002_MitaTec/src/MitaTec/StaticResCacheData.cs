/*
 * Reads one row of the static resource cache table from either a text table row or a fixed-size
 * binary record, and writes it back as such a record. Both read paths fill the raw fields and then
 * call AfterCollect, which turns the stored cache type number into m_CacheType. For each field,
 * the binary record keeps the int that DBCUtil.SetValue returns, and reading passes that int to
 * the matching DBCUtil extractor to get the field back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 静态资源缓存表的一行：进入关卡(ResId)前要预载的资源，及链接到的其它缓存数据。
    /// </summary>
    public sealed class StaticResCacheData : IData2
    {
        public int m_Id = 0;
        public int m_ResId = 0;
        /// <summary>ResCacheType</summary>
        public int m_CacheTypeValue = 0;
        /// <summary>链接到的其它缓存数据的 id</summary>
        public List<int> m_LinkList;
        public List<string> m_AssetNames;
        /// <summary>
        /// This value is derived and is not stored in the binary record. Only AfterCollect
        /// refreshes it, so changing m_CacheTypeValue by hand leaves it stale until the next load.
        /// </summary>
        public ResCacheType m_CacheType = ResCacheType.none;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_ResId = DBCUtil.ExtractNumeric<int>(node, "ResId", 0);
            m_CacheTypeValue = DBCUtil.ExtractNumeric<int>(node, "CacheType", 0);
            // Null is the default given for both lists, so code reading m_LinkList or m_AssetNames
            // should allow for null.
            m_LinkList = DBCUtil.ExtractNumericList<int>(node, "LinkList", null);
            m_AssetNames = DBCUtil.ExtractStringList(node, "AssetNames", null);
            AfterCollect();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            StaticResCacheDataRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_ResId = DBCUtil.ExtractInt(table, record.ResIdValue, 0);
            m_CacheTypeValue = DBCUtil.ExtractInt(table, record.CacheTypeValueValue, 0);
            m_LinkList = DBCUtil.ExtractIntList(table, record.LinkListValue, null);
            m_AssetNames = DBCUtil.ExtractStringList(table, record.AssetNamesValue, null);
            AfterCollect();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            StaticResCacheDataRecord record = new StaticResCacheDataRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.ResIdValue = DBCUtil.SetValue(table, m_ResId, 0);
            record.CacheTypeValueValue = DBCUtil.SetValue(table, m_CacheTypeValue, 0);
            // The typed null casts pick the array overloads of SetValue for the two list fields.
            record.LinkListValue = DBCUtil.SetValue(table, m_LinkList, (int[])null);
            record.AssetNamesValue = DBCUtil.SetValue(table, m_AssetNames, (string[])null);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        private void AfterCollect()
        {
            m_CacheType = (ResCacheType)m_CacheTypeValue;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct StaticResCacheDataRecord
        {
            internal int IdValue;
            internal int ResIdValue;
            internal int CacheTypeValueValue;
            internal int LinkListValue;
            internal int AssetNamesValue;
        }

        private static unsafe StaticResCacheDataRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Reads the first sizeof(StaticResCacheDataRecord) bytes, five ints or 20 bytes,
                // as the record, so the stored array must be at least that long.
                return *(StaticResCacheDataRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(StaticResCacheDataRecord record)
        {
            byte[] bytes = new byte[sizeof(StaticResCacheDataRecord)];
            fixed (byte* p = bytes)
            {
                *(StaticResCacheDataRecord*)p = record;
            }
            return bytes;
        }
    }
}
