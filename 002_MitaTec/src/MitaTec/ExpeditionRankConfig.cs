/*
 * Holds one expedition rank band: a score range from ScoreBegin to ScoreEnd and twelve tollgate
 * values. The row is read from a DBC row by column name or from a fixed 14-int binary record, and
 * AddToBinary writes that record back through DBCUtil.SetValue. After either read, AdjustGrowData
 * passes the twelve tollgate values, with the count 12, to DBCUtil.ExtractValues along with
 * m_Awards. m_Awards itself is never written to the binary form. GetId returns ScoreBegin, so
 * ScoreBegin is the dictionary key, and two bands with the same start share one id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionRankConfig : IData2
    {
        /// <summary>
        /// ScoreBegin is inclusive and ScoreEnd is exclusive when the provider matches a score
        /// against this row.
        /// </summary>
        public int ScoreBegin;
        public int ScoreEnd;
        public int m_Tollgate1;
        public int m_Tollgate2;
        public int m_Tollgate3;
        public int m_Tollgate4;
        public int m_Tollgate5;
        public int m_Tollgate6;
        public int m_Tollgate7;
        public int m_Tollgate8;
        public int m_Tollgate9;
        public int m_Tollgate10;
        public int m_Tollgate11;
        public int m_Tollgate12;

        /// <summary>
        /// Created in the constructor so it is non-null before any load. It is rebuilt from the
        /// tollgate fields rather than stored.
        /// </summary>
        public List<int> m_Awards;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            {
                // Every column here defaults to 0 when absent, so a row missing its start is keyed
                // as 0.
                ScoreBegin = DBCUtil.ExtractNumeric<Int32>(node,"积分排名开始",0);
            }
            {
                ScoreEnd = DBCUtil.ExtractNumeric<Int32>(node,"积分排名结束",0);
            }
            {
                m_Tollgate1 = DBCUtil.ExtractNumeric<Int32>(node,"关卡1",0);
            }
            {
                m_Tollgate2 = DBCUtil.ExtractNumeric<Int32>(node,"关卡2",0);
            }
            {
                m_Tollgate3 = DBCUtil.ExtractNumeric<Int32>(node,"关卡3",0);
            }
            {
                m_Tollgate4 = DBCUtil.ExtractNumeric<Int32>(node,"关卡4",0);
            }
            {
                m_Tollgate5 = DBCUtil.ExtractNumeric<Int32>(node,"关卡5",0);
            }
            {
                m_Tollgate6 = DBCUtil.ExtractNumeric<Int32>(node,"关卡6",0);
            }
            {
                m_Tollgate7 = DBCUtil.ExtractNumeric<Int32>(node,"关卡7",0);
            }
            {
                m_Tollgate8 = DBCUtil.ExtractNumeric<Int32>(node,"关卡8",0);
            }
            {
                m_Tollgate9 = DBCUtil.ExtractNumeric<Int32>(node,"关卡9",0);
            }
            {
                m_Tollgate10 = DBCUtil.ExtractNumeric<Int32>(node,"关卡10",0);
            }
            {
                m_Tollgate11 = DBCUtil.ExtractNumeric<Int32>(node,"关卡11",0);
            }
            {
                m_Tollgate12 = DBCUtil.ExtractNumeric<Int32>(node,"关卡12",0);
            }
            // Runs only after all twelve tollgates are set, because it reads them by value at the
            // moment of the call.
            AdjustGrowData();

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The copied record's ints are table-relative values that ExtractInt turns back into
            // the stored numbers.
            var dataNode = TableRecordToND(table, index);

            ScoreBegin = DBCUtil.ExtractInt(table, dataNode.ScoreBeginValue, 0);
            ScoreEnd = DBCUtil.ExtractInt(table, dataNode.ScoreEndValue, 0);
            m_Tollgate1 = DBCUtil.ExtractInt(table, dataNode.Tollgate1Value, 0);
            m_Tollgate2 = DBCUtil.ExtractInt(table, dataNode.Tollgate2Value, 0);
            m_Tollgate3 = DBCUtil.ExtractInt(table, dataNode.Tollgate3Value, 0);
            m_Tollgate4 = DBCUtil.ExtractInt(table, dataNode.Tollgate4Value, 0);
            m_Tollgate5 = DBCUtil.ExtractInt(table, dataNode.Tollgate5Value, 0);
            m_Tollgate6 = DBCUtil.ExtractInt(table, dataNode.Tollgate6Value, 0);
            m_Tollgate7 = DBCUtil.ExtractInt(table, dataNode.Tollgate7Value, 0);
            m_Tollgate8 = DBCUtil.ExtractInt(table, dataNode.Tollgate8Value, 0);
            m_Tollgate9 = DBCUtil.ExtractInt(table, dataNode.Tollgate9Value, 0);
            m_Tollgate10 = DBCUtil.ExtractInt(table, dataNode.Tollgate10Value, 0);
            m_Tollgate11 = DBCUtil.ExtractInt(table, dataNode.Tollgate11Value, 0);
            m_Tollgate12 = DBCUtil.ExtractInt(table, dataNode.Tollgate12Value, 0);

            AdjustGrowData();

            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            var dataNode = new RankRecord();
            // Each field holds the int returned by DBCUtil.SetValue for this table, which is the
            // same form that CollectDataFromBinary resolves with ExtractInt.
            dataNode.ScoreBeginValue = DBCUtil.SetValue(table, ScoreBegin, 0);
            dataNode.ScoreEndValue = DBCUtil.SetValue(table, ScoreEnd, 0);
            dataNode.Tollgate1Value = DBCUtil.SetValue(table, m_Tollgate1, 0);
            dataNode.Tollgate2Value = DBCUtil.SetValue(table, m_Tollgate2, 0);
            dataNode.Tollgate3Value = DBCUtil.SetValue(table, m_Tollgate3, 0);
            dataNode.Tollgate4Value = DBCUtil.SetValue(table, m_Tollgate4, 0);
            dataNode.Tollgate5Value = DBCUtil.SetValue(table, m_Tollgate5, 0);
            dataNode.Tollgate6Value = DBCUtil.SetValue(table, m_Tollgate6, 0);
            dataNode.Tollgate7Value = DBCUtil.SetValue(table, m_Tollgate7, 0);
            dataNode.Tollgate8Value = DBCUtil.SetValue(table, m_Tollgate8, 0);
            dataNode.Tollgate9Value = DBCUtil.SetValue(table, m_Tollgate9, 0);
            dataNode.Tollgate10Value = DBCUtil.SetValue(table, m_Tollgate10, 0);
            dataNode.Tollgate11Value = DBCUtil.SetValue(table, m_Tollgate11, 0);
            dataNode.Tollgate12Value = DBCUtil.SetValue(table, m_Tollgate12, 0);

            var bytes = NodeToTableRecord(dataNode);
            // The record goes into table.Records, where it is read back by index.
            table.Records.Add(bytes);
        }
        public int GetId()
        {
            return ScoreBegin;
        }

        /// <summary>
        /// Fourteen sequential int fields make a 56-byte record. Changing the field order or the
        /// field count changes the binary format for both reading and writing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RankRecord
        {
            internal int ScoreBeginValue;
            internal int ScoreEndValue;
            internal int Tollgate1Value;
            internal int Tollgate2Value;
            internal int Tollgate3Value;
            internal int Tollgate4Value;
            internal int Tollgate5Value;
            internal int Tollgate6Value;
            internal int Tollgate7Value;
            internal int Tollgate8Value;
            internal int Tollgate9Value;
            internal int Tollgate10Value;
            internal int Tollgate11Value;
            internal int Tollgate12Value;
        };

        /// <summary>
        /// Reads the first 56 bytes of the record as a RankRecord, so shorter records cannot be
        /// read.
        /// </summary>
        unsafe private RankRecord TableRecordToND(BinaryTable table, int index)
        {
            var t = table.Records[index] as byte[];
            fixed (byte* p = t)
            {
                return *(RankRecord*)p;
            }
        }

        unsafe private static byte[] NodeToTableRecord(RankRecord nd)
        {
            var ret = new byte[sizeof(RankRecord)];
            fixed (byte* p = ret)
            {
                RankRecord* pos = (RankRecord*)p;
                *pos = nd;
            }
            return ret;
        }

        private void AdjustGrowData()
        {
            // The 12 passed here matches the number of tollgate values that follow.
            DBCUtil.ExtractValues(m_Awards, 12,
                m_Tollgate1,
                m_Tollgate2,
                m_Tollgate3,
                m_Tollgate4,
                m_Tollgate5,
                m_Tollgate6,
                m_Tollgate7,
                m_Tollgate8,
                m_Tollgate9,
                m_Tollgate10,
                m_Tollgate11,
                m_Tollgate12);
        }

        public ExpeditionRankConfig()
        {
            m_Awards = new List<int>();
        }
    }
}
