/*
 * Holds one reward row for a corps damage prize and loads it either from a text DBC row or from a
 * fixed-layout binary record, which AddToBinary can also write back. Both load paths fill the same
 * fourteen public fields and then call ConvertList, which passes the four numbered slot lists and
 * m_HeroNum to DBCUtil.ExtractValues to fill the nested id, count and probability lists.
 * CorpsDamagePrizeConfigProvider owns one DataDictionaryMgr2 of these rows, picks binary or DBC
 * loading per file, and answers count and by-id lookups.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class CorpsDamagePrizeConfig : IData2
    {
        // 物品奖励
        public int m_AwardId;
        /// <summary>
        /// Read like any other column, but ConvertList also passes it to DBCUtil.ExtractValues as
        /// the count argument for each of the three nested lists.
        /// </summary>
        public int m_HeroNum;
        /// <summary>
        /// First of four numbered slots; each slot has an id, count and probability list read from
        /// columns with the same suffix, and null is passed as the default when reading.
        /// </summary>
        public List<int> m_ItemIdList_1;
        public List<int> m_ItemNumList_1;
        public List<int> m_ItemProbList_1;
        public List<int> m_ItemIdList_2;
        public List<int> m_ItemNumList_2;
        public List<int> m_ItemProbList_2;
        public List<int> m_ItemIdList_3;
        public List<int> m_ItemNumList_3;
        public List<int> m_ItemProbList_3;
        public List<int> m_ItemIdList_4;
        public List<int> m_ItemNumList_4;
        public List<int> m_ItemProbList_4;

        /// <summary>
        /// Created empty in the constructor, so these are never null; ConvertList hands them to
        /// DBCUtil.ExtractValues after every load.
        /// </summary>
        public List<List<int>> m_ItemIds;
        public List<List<int>> m_ItemNums;
        public List<List<int>> m_ItemProbs;

        public CorpsDamagePrizeConfig()
        {
            m_ItemIds = new List<List<int>>();
            m_ItemNums = new List<List<int>>();
            m_ItemProbs = new List<List<int>>();
        }

        /// <summary>
        /// Text load path: reads each column by name, then rebuilds the nested lists; it returns
        /// true whatever the columns hold.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_AwardId = DBCUtil.ExtractNumeric<int>(node, "AwardId", 0);
            m_HeroNum = DBCUtil.ExtractNumeric<int>(node, "HeroNum", 0);
            m_ItemIdList_1 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList_1", null);
            m_ItemNumList_1 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList_1", null);
            m_ItemProbList_1 = DBCUtil.ExtractNumericList<int>(node, "ItemProbList_1", null);
            m_ItemIdList_2 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList_2", null);
            m_ItemNumList_2 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList_2", null);
            m_ItemProbList_2 = DBCUtil.ExtractNumericList<int>(node, "ItemProbList_2", null);
            m_ItemIdList_3 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList_3", null);
            m_ItemNumList_3 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList_3", null);
            m_ItemProbList_3 = DBCUtil.ExtractNumericList<int>(node, "ItemProbList_3", null);
            m_ItemIdList_4 = DBCUtil.ExtractNumericList<int>(node, "ItemIdList_4", null);
            m_ItemNumList_4 = DBCUtil.ExtractNumericList<int>(node, "ItemNumList_4", null);
            m_ItemProbList_4 = DBCUtil.ExtractNumericList<int>(node, "ItemProbList_4", null);
			this.ConvertList();
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct BinaryData
        {
            /// <summary>
            /// Field order here is the on-disk record layout: ExtractBinaryData reads it and
            /// AddToBinary writes it, so adding, removing or reordering a field changes the format
            /// for both. Each Int32 is the value DBCUtil.SetValue returned for that field, and
            /// DBCUtil.ExtractInt or ExtractIntList turns it back into the field.
            /// </summary>
            internal Int32 m_AwardId;
            internal Int32 m_HeroNum;
            internal Int32 m_ItemIdList_1;
            internal Int32 m_ItemNumList_1;
            internal Int32 m_ItemProbList_1;
            internal Int32 m_ItemIdList_2;
            internal Int32 m_ItemNumList_2;
            internal Int32 m_ItemProbList_2;
            internal Int32 m_ItemIdList_3;
            internal Int32 m_ItemNumList_3;
            internal Int32 m_ItemProbList_3;
            internal Int32 m_ItemIdList_4;
            internal Int32 m_ItemNumList_4;
            internal Int32 m_ItemProbList_4;
        }

        /// <summary>
        /// Reinterprets the start of record index as a BinaryData, reading sizeof(BinaryData) bytes
        /// (14 Int32 fields, 56 bytes), so each record must be at least that long.
        /// </summary>
        unsafe private BinaryData ExtractBinaryData(BinaryTable table, int index)
        {
             byte[] record = table.Records[index];
            fixed(byte* pRecord
            = record ) return *(BinaryData*)
            pRecord
            ;
        }

         /// <summary>
         /// Inverse of ExtractBinaryData: copies the struct into a new byte array of exactly
         /// sizeof(BinaryData) bytes.
         /// </summary>
         unsafe private static byte[] BinaryDataToRow(BinaryData data)
        {
            byte[] row = new byte[sizeof(BinaryData)];
            fixed (byte* pRow = row)
            {
                BinaryData* pData = (BinaryData*)pRow;
                *pData = data;
            }
            return row;
        }

        /// <summary>
        /// Binary load path: must decode fields from the same table the record came from, because
        /// each struct field is passed back to DBCUtil with that table.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinaryData data = ExtractBinaryData(table, index);
            m_AwardId = DBCUtil.ExtractInt(table, data.m_AwardId, 0);
            m_HeroNum = DBCUtil.ExtractInt(table, data.m_HeroNum, 0);
            m_ItemIdList_1 = DBCUtil.ExtractIntList(table, data.m_ItemIdList_1, null);
            m_ItemNumList_1 = DBCUtil.ExtractIntList(table, data.m_ItemNumList_1, null);
            m_ItemProbList_1 = DBCUtil.ExtractIntList(table, data.m_ItemProbList_1, null);
            m_ItemIdList_2 = DBCUtil.ExtractIntList(table, data.m_ItemIdList_2, null);
            m_ItemNumList_2 = DBCUtil.ExtractIntList(table, data.m_ItemNumList_2, null);
            m_ItemProbList_2 = DBCUtil.ExtractIntList(table, data.m_ItemProbList_2, null);
            m_ItemIdList_3 = DBCUtil.ExtractIntList(table, data.m_ItemIdList_3, null);
            m_ItemNumList_3 = DBCUtil.ExtractIntList(table, data.m_ItemNumList_3, null);
            m_ItemProbList_3 = DBCUtil.ExtractIntList(table, data.m_ItemProbList_3, null);
            m_ItemIdList_4 = DBCUtil.ExtractIntList(table, data.m_ItemIdList_4, null);
            m_ItemNumList_4 = DBCUtil.ExtractIntList(table, data.m_ItemNumList_4, null);
            m_ItemProbList_4 = DBCUtil.ExtractIntList(table, data.m_ItemProbList_4, null);
			this.ConvertList();
            return true;
        }

        /// <summary>
        /// Each SetValue call is given the same table, and the returned Int32 is stored in the
        /// matching struct field; the row is then appended as the next record.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
             byte[] row =  BinaryDataToRow(new BinaryData()
            {
                m_AwardId = DBCUtil.SetValue(table, this.m_AwardId, 0),
                m_HeroNum = DBCUtil.SetValue(table, this.m_HeroNum, 0),
                m_ItemIdList_1 = DBCUtil.SetValue(table, this.m_ItemIdList_1, null),
                m_ItemNumList_1 = DBCUtil.SetValue(table, this.m_ItemNumList_1, null),
                m_ItemProbList_1 = DBCUtil.SetValue(table, this.m_ItemProbList_1, null),
                m_ItemIdList_2 = DBCUtil.SetValue(table, this.m_ItemIdList_2, null),
                m_ItemNumList_2 = DBCUtil.SetValue(table, this.m_ItemNumList_2, null),
                m_ItemProbList_2 = DBCUtil.SetValue(table, this.m_ItemProbList_2, null),
                m_ItemIdList_3 = DBCUtil.SetValue(table, this.m_ItemIdList_3, null),
                m_ItemNumList_3 = DBCUtil.SetValue(table, this.m_ItemNumList_3, null),
                m_ItemProbList_3 = DBCUtil.SetValue(table, this.m_ItemProbList_3, null),
                m_ItemIdList_4 = DBCUtil.SetValue(table, this.m_ItemIdList_4, null),
                m_ItemNumList_4 = DBCUtil.SetValue(table, this.m_ItemNumList_4, null),
                m_ItemProbList_4 = DBCUtil.SetValue(table, this.m_ItemProbList_4, null),
            });
            table.Records.Add(row);
        }

		/// <summary>
		/// Rebuilds the three nested lists from the four slots, in slot order 1 to 4, with
		/// m_HeroNum as the count argument; it must run after all twelve slot fields are set.
		/// </summary>
		private void ConvertList()
		{
			DBCUtil.ExtractValues<List<int>>(this.m_ItemIds, this.m_HeroNum, new List<int>[] {this.m_ItemIdList_1, this.m_ItemIdList_2, this.m_ItemIdList_3,this.m_ItemIdList_4});
			DBCUtil.ExtractValues<List<int>>(this.m_ItemNums, this.m_HeroNum, new List<int>[] {this.m_ItemNumList_1, this.m_ItemNumList_2, this.m_ItemNumList_3,this.m_ItemNumList_4});
			DBCUtil.ExtractValues<List<int>>(this.m_ItemProbs, this.m_HeroNum, new List<int>[] {this.m_ItemProbList_1, this.m_ItemProbList_2, this.m_ItemProbList_3,this.m_ItemProbList_4});
		}
        //////////////////////////////////////////////////////////////////////////
		public int GetId()
        {
            // The row's id, used by GetCorpsDamagePrizeConfig.
            return m_AwardId;
        }
    }

    /// <summary>
    /// Holds every loaded prize row and gives access through the shared Instance.
    /// </summary>
    public sealed class CorpsDamagePrizeConfigProvider
    {
        private DataDictionaryMgr2<CorpsDamagePrizeConfig> m_Data;

        public void LoadForClient()
        {
            this.Load("Data/CorpsDamagePrizeConfig2");
        }

        public void LoadForServer()
        {
            this.Load("Data/CorpsDamagePrizeConfig2.bytes");
        }

        /// <summary>
        /// Tests the absolute path with BinaryTable.IsValid; if it passes, the file is loaded as
        /// binary, otherwise the same relative path is parsed as DBC text.
        /// </summary>
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_Data.CollectDataFromBinary(file);
            }
            else
            {
                m_Data.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// The body is empty, so calling it writes nothing.
        /// </summary>
        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_Data.Clear();
        }

        public DataDictionaryMgr2<CorpsDamagePrizeConfig> CorpsDamagePrizeConfigMgr
        {
            get { return m_Data; }
        }

        public int GetCorpsDamagePrizeConfigCount()
        {
            return m_Data.GetDataCount();
        }

        public CorpsDamagePrizeConfig GetCorpsDamagePrizeConfig(int id)
        {
            return m_Data.GetDataById(id);
        }

        /// singleton
        public CorpsDamagePrizeConfigProvider()
        {
            m_Data = new DataDictionaryMgr2<CorpsDamagePrizeConfig>();
        }

        /// <summary>
        /// Created once at type initialization; Instance always returns this object, though the
        /// public constructor still allows separate instances.
        /// </summary>
        private static CorpsDamagePrizeConfigProvider s_Instance = new CorpsDamagePrizeConfigProvider();
        static public CorpsDamagePrizeConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
