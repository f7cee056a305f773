/*
 * Maps a range of corps damage ranks to three chapter values, loading each row from a DBC text row
 * or from a fixed binary record that AddToBinary can also write. Both load paths end in
 * ConvertList, which passes the three chapter fields with a count of 3 to DBCUtil.ExtractValues to
 * fill m_Charpters. CorpsDamageRankConfigProvider keeps the rows in a DataDictionaryMgr2, chooses
 * binary or DBC loading per file, and FindDamageRankConfig scans the rows for the one whose range
 * holds a given rank.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class CorpsDamageRankConfig : IData2
    {
        /// <summary>
        /// Inclusive start of the rank range, also reported by GetId as the row's id.
        /// </summary>
        public int RankBegin;
        /// <summary>
        /// Exclusive end of the range: FindDamageRankConfig matches only ranks below it.
        /// </summary>
        public int RankEnd;
        public int m_Charpter1;
        public int m_Charpter2;
        public int m_Charpter3;
        /// <summary>
        /// Created empty in the constructor and filled by ConvertList after each load.
        /// </summary>
        public List<int> m_Charpters;

        public CorpsDamageRankConfig()
        {
            m_Charpters = new List<int>();
        }
		
        public bool CollectDataFromDBC(DBC_Row node)
        {
            RankBegin = DBCUtil.ExtractNumeric<int>(node, "RankBegin", 0);
            RankEnd = DBCUtil.ExtractNumeric<int>(node, "RankEnd", 0);
            m_Charpter1 = DBCUtil.ExtractNumeric<int>(node, "Charpter1", 0);
            m_Charpter2 = DBCUtil.ExtractNumeric<int>(node, "Charpter2", 0);
            m_Charpter3 = DBCUtil.ExtractNumeric<int>(node, "Charpter3", 0);
			this.ConvertList();
            return true;
        }

        //////////////////////////////////////////////////////////////////////////
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
        private struct BinaryData
        {
            /// <summary>
            /// Sequential layout of five Int32 fields is the binary record format (20 bytes);
            /// ExtractBinaryData and AddToBinary both depend on this order.
            /// </summary>
            internal Int32 m_RankBegin;
            internal Int32 m_RankEnd;
            internal Int32 m_Charpter1;
            internal Int32 m_Charpter2;
            internal Int32 m_Charpter3;
        }

        /// <summary>
        /// Reads the first sizeof(BinaryData) bytes of the record as a BinaryData, so a record
        /// shorter than 20 bytes cannot hold a row.
        /// </summary>
        unsafe private BinaryData ExtractBinaryData(BinaryTable table, int index)
        {
             byte[] record = table.Records[index];
            fixed(byte* pRecord
            = record ) return *(BinaryData*)
            pRecord
            ;
        }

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

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            BinaryData data = ExtractBinaryData(table, index);
            RankBegin = DBCUtil.ExtractInt(table, data.m_RankBegin, 0);
            RankEnd = DBCUtil.ExtractInt(table, data.m_RankEnd, 0);
            m_Charpter1 = DBCUtil.ExtractInt(table, data.m_Charpter1, 0);
            m_Charpter2 = DBCUtil.ExtractInt(table, data.m_Charpter2, 0);
            m_Charpter3 = DBCUtil.ExtractInt(table, data.m_Charpter3, 0);
			this.ConvertList();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
             byte[] row =  BinaryDataToRow(new BinaryData()
            {
                m_RankBegin = DBCUtil.SetValue(table, this.RankBegin, 0),
                m_RankEnd = DBCUtil.SetValue(table, this.RankEnd, 0),
                m_Charpter1 = DBCUtil.SetValue(table, this.m_Charpter1, 0),
                m_Charpter2 = DBCUtil.SetValue(table, this.m_Charpter2, 0),
                m_Charpter3 = DBCUtil.SetValue(table, this.m_Charpter3, 0),
            });
            table.Records.Add(row);
        }

		private void ConvertList()
		{
			// The count is fixed at 3 rather than read from a column, and chapter values go in
			// order 1, 2, 3.
			DBCUtil.ExtractValues<int>(this.m_Charpters, 3, new int[] {this.m_Charpter1, this.m_Charpter2, this.m_Charpter3});
		}
        //////////////////////////////////////////////////////////////////////////
		public int GetId()
        {
            // A lookup by id therefore takes a range's start rank, not an arbitrary rank inside
            // the range.
            return RankBegin;
        }
    }

    public sealed class CorpsDamageRankConfigProvider
    {
        private DataDictionaryMgr2<CorpsDamageRankConfig> m_Data;

        public void LoadForClient()
        {
            this.Load("Data/CorpsDamageRankConfig2");
        }

        public void LoadForServer()
        {
            this.Load("Data/CorpsDamageRankConfig2.bytes");
        }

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

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_Data.Clear();
        }

        public DataDictionaryMgr2<CorpsDamageRankConfig> CorpsDamageRankConfigMgr
        {
            get { return m_Data; }
        }

        public int GetCorpsDamageRankConfigCount()
        {
            return m_Data.GetDataCount();
        }

        public CorpsDamageRankConfig GetCorpsDamageRankConfig(int id)
        {
            return m_Data.GetDataById(id);
        }

        /// singleton
        public CorpsDamageRankConfigProvider()
        {
            m_Data = new DataDictionaryMgr2<CorpsDamageRankConfig>();
        }

        private static CorpsDamageRankConfigProvider s_Instance = new CorpsDamageRankConfigProvider();
        static public CorpsDamageRankConfigProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// 根据军团的伤害排名查询该排名对应的奖励内容
        /// </summary>
        /// <param name="rank"></param>
        /// <returns></returns>
        public CorpsDamageRankConfig FindDamageRankConfig(int rank)
        {
            // Returns the first row the enumeration yields where RankBegin <= rank < RankEnd; for
            // RankBegin 1 and RankEnd 4, ranks 1, 2 and 3 match but 4 does not. If ranges overlap,
            // the row seen first wins; if none matches, the result is null.
            foreach(var kv in m_Data.GetData())
            {
                // Values that are not a CorpsDamageRankConfig become null through the as cast and
                // are skipped.
                var cfg = kv.Value as CorpsDamageRankConfig;
                if (cfg == null)
                    continue;
                //筛选条件为包含
                if (rank >= cfg.RankBegin && rank < cfg.RankEnd)
                    return cfg;
            }
            //没找到
            return null;
        }
    }
}
