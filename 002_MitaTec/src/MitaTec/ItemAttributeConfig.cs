/*
 * Holds one item-attribute row: id, description, type, five paired parameter and per-level
 * increment strings, and texts for the opened and unopened states. Rows are filled by column name
 * from DBC text or by reinterpreting a fixed-size byte record from a BinaryTable, and AddToBinary
 * writes the same members back as such a record. Both load paths finish with CollectValues, which
 * gathers the five numbered parameter and increment strings into ParamValues and LevelAddValues
 * for index-based use. GetId returns AttributeId as the dictionary key.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class ItemAttributeConfig : IData2
    {
        /// <summary>
        /// Byte image of one binary row. Every field is an int, including those for text members,
        /// where it holds whatever SetValue returned for the string and ExtractString later turns
        /// back into text. Sequential layout ties byte order to declaration order, so reordering or
        /// inserting fields stops existing binary rows from decoding correctly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ItemAttributeRecord
        {
            internal int AttributeId2;
            internal int Describe4;
            internal int AttributeType2;
            internal int ParamValue01;
            internal int LevelAdd01;
            internal int ParamValue02;
            internal int LevelAdd02;
            internal int ParamValue03;
            internal int LevelAdd03;
            internal int ParamValue04;
            internal int LevelAdd04;
            internal int ParamValue05;
            internal int LevelAdd05;
            internal int OpenDes;
            internal int UnOpenDes;
        }

        public int AttributeId;
        public string Describe;
        public int AttributeType;
        public string m_ParamValue_01;
        public string m_LevelAdd_01;
        public string m_ParamValue_02;
        public string m_LevelAdd_02;
        public string m_ParamValue_03;
        public string m_LevelAdd_03;
        public string m_ParamValue_04;
        public string m_LevelAdd_04;
        public string m_ParamValue_05;
        public string m_LevelAdd_05;
        public string m_OpenDes;
        public string m_UnOpenDes;
        /// <summary>
        /// Filled by CollectValues from slots 01 to 05 in order, so ParamValues[i] pairs with
        /// LevelAddValues[i]. The constructor creates them empty, so they are not null when a load
        /// runs.
        /// </summary>
        public List<string> ParamValues;
        public List<string> LevelAddValues;

        /// <summary>
        /// Reads every column by name, with 0 for numbers and an empty string for text when absent,
        /// then builds the lists; returns true on every path.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.AttributeId = DBCUtil.ExtractNumeric<int>(node, "AttributeId", 0);
            this.Describe = DBCUtil.ExtractString(node, "Describe", "");
            this.AttributeType = DBCUtil.ExtractNumeric<int>(node, "AttributeType", 0);
            this.m_ParamValue_01 = DBCUtil.ExtractString(node, "m_ParamValue_01", "");
            this.m_LevelAdd_01 = DBCUtil.ExtractString(node, "m_LevelAdd_01", "");
            this.m_ParamValue_02 = DBCUtil.ExtractString(node, "m_ParamValue_02", "");
            this.m_LevelAdd_02 = DBCUtil.ExtractString(node, "m_LevelAdd_02", "");
            this.m_ParamValue_03 = DBCUtil.ExtractString(node, "m_ParamValue_03", "");
            this.m_LevelAdd_03 = DBCUtil.ExtractString(node, "m_LevelAdd_03", "");
            this.m_ParamValue_04 = DBCUtil.ExtractString(node, "m_ParamValue_04", "");
            this.m_LevelAdd_04 = DBCUtil.ExtractString(node, "m_LevelAdd_04", "");
            this.m_ParamValue_05 = DBCUtil.ExtractString(node, "m_ParamValue_05", "");
            this.m_LevelAdd_05 = DBCUtil.ExtractString(node, "m_LevelAdd_05", "");
            this.m_OpenDes = DBCUtil.ExtractString(node, "m_OpenDes", "");
            this.m_UnOpenDes = DBCUtil.ExtractString(node, "m_UnOpenDes", "");

            this.CollectValues();

            return true;
        }
        /// <summary>
        /// Decodes the record at row index member by member, with the same defaults as the DBC
        /// path, then builds the lists.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ItemAttributeRecord tempData = GetRow(table, @index);

            this.AttributeId = DBCUtil.ExtractInt(table, tempData.AttributeId2, 0);
            this.Describe = DBCUtil.ExtractString(table, tempData.Describe4, "");
            this.AttributeType = DBCUtil.ExtractInt(table, tempData.AttributeType2, 0);
            this.m_ParamValue_01 = DBCUtil.ExtractString(table, tempData.ParamValue01, "");
            this.m_LevelAdd_01 = DBCUtil.ExtractString(table, tempData.LevelAdd01, "");
            this.m_ParamValue_02 = DBCUtil.ExtractString(table, tempData.ParamValue02, "");
            this.m_LevelAdd_02 = DBCUtil.ExtractString(table, tempData.LevelAdd02, "");
            this.m_ParamValue_03 = DBCUtil.ExtractString(table, tempData.ParamValue03, "");
            this.m_LevelAdd_03 = DBCUtil.ExtractString(table, tempData.LevelAdd03, "");
            this.m_ParamValue_04 = DBCUtil.ExtractString(table, tempData.ParamValue04, "");
            this.m_LevelAdd_04 = DBCUtil.ExtractString(table, tempData.LevelAdd04, "");
            this.m_ParamValue_05 = DBCUtil.ExtractString(table, tempData.ParamValue05, "");
            this.m_LevelAdd_05 = DBCUtil.ExtractString(table, tempData.LevelAdd05, "");
            this.m_OpenDes = DBCUtil.ExtractString(table, tempData.OpenDes, "");
            this.m_UnOpenDes = DBCUtil.ExtractString(table, tempData.UnOpenDes, "");

            this.CollectValues();

            return true;
        }
        /// <summary>
        /// Encodes each string and number through SetValue into the record and appends its bytes as
        /// a new row. ParamValues and LevelAddValues are not written, so the numbered fields are
        /// what a binary file keeps.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            ItemAttributeRecord tempData = new ItemAttributeRecord()
            {
                AttributeId2 = DBCUtil.SetValue(table, this.AttributeId, 0),
                Describe4 = DBCUtil.SetValue(table, this.Describe, ""),
                AttributeType2 = DBCUtil.SetValue(table, AttributeType, 0),
                ParamValue01 = DBCUtil.SetValue(table, this.m_ParamValue_01, ""),
                LevelAdd01 = DBCUtil.SetValue(table, this.m_LevelAdd_01, ""),
                ParamValue02 = DBCUtil.SetValue(table, this.m_ParamValue_02, ""),
                LevelAdd02 = DBCUtil.SetValue(table, this.m_LevelAdd_02, ""),
                ParamValue03 = DBCUtil.SetValue(table, this.m_ParamValue_03, ""),
                LevelAdd03 = DBCUtil.SetValue(table, this.m_LevelAdd_03, ""),
                ParamValue04 = DBCUtil.SetValue(table, this.m_ParamValue_04, ""),
                LevelAdd04 = DBCUtil.SetValue(table, this.m_LevelAdd_04, ""),
                ParamValue05 = DBCUtil.SetValue(table, this.m_ParamValue_05, ""),
                LevelAdd05 = DBCUtil.SetValue(table, this.m_LevelAdd_05, ""),
                OpenDes = DBCUtil.SetValue(table, this.m_OpenDes, ""),
                UnOpenDes = DBCUtil.SetValue(table, this.m_UnOpenDes, ""),
            };
            byte[] newData = SetRow(tempData);
            table.Records.Add(newData);
        }

        public int GetId()
        {
            return this.AttributeId;
        }

        /// <summary>
        /// Reinterprets the start of the row bytes as a record; the array must hold at least
        /// sizeof(ItemAttributeRecord) bytes, which rows built by SetRow do.
        /// </summary>
        unsafe private ItemAttributeRecord GetRow(BinaryTable table, int index)
        {
            byte[] rows = table.Records[index];
            ItemAttributeRecord ret;
            fixed (byte* pPoint = rows)
            {
                ret = *((ItemAttributeRecord*)pPoint);
            }
            return ret;
        }
        /// <summary>
        /// Allocates sizeof(ItemAttributeRecord) bytes, 60 for fifteen ints, and copies the record
        /// in through a pinned pointer.
        /// </summary>
        unsafe static private byte[] SetRow(ItemAttributeRecord data)
        {
            byte[] newData = new byte[sizeof(ItemAttributeRecord)];
            fixed (byte* startPos = newData)
            {
                ItemAttributeRecord* pData = (ItemAttributeRecord*)startPos;
                *pData = data;
            }
            return newData;
        }

        /// <summary>
        /// Passes the five numbered strings in slot order, with a count of 5, to ExtractValues for
        /// each list. Both calls must keep the same slot order so that each parameter and its
        /// increment stay paired by index.
        /// </summary>
        private void CollectValues()
        {
            DBCUtil.ExtractValues<string>(this.ParamValues, 5, new string[]
            {
                this.m_ParamValue_01,
                this.m_ParamValue_02,
                this.m_ParamValue_03,
                this.m_ParamValue_04,
                this.m_ParamValue_05
            });
            DBCUtil.ExtractValues<string>(this.LevelAddValues, 5, new string[]
            {
                this.m_LevelAdd_01,
                this.m_LevelAdd_02,
                this.m_LevelAdd_03,
                this.m_LevelAdd_04,
                this.m_LevelAdd_05
            });
        }


        public ItemAttributeConfig()
        {
            this.ParamValues = new List<string>();
            this.LevelAddValues = new List<string>();
        }
    }
}
