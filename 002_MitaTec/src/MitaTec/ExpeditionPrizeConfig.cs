/*
 * Holds one expedition prize row, keyed by m_AwardId, with a hero count and four numbered slots.
 * Each slot has three parallel lists: item ids, item counts and probabilities. The row is read
 * either from a DBC row by column name or from a fixed binary record of 14 ints, and each int is
 * turned back into a value by DBCUtil. AddToBinary writes that same record through
 * DBCUtil.SetValue. After either read, AdjustGrowData hands m_HeroNum and the numbered lists to
 * DBCUtil.ExtractValues along with the combined m_ItemIds, m_ItemNums and m_ItemProbs. The
 * combined lists are never written to the binary form; they are rebuilt on every load.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionPrizeConfig : IData2
    {
        public int m_AwardId;
        public int m_HeroNum;
        /// <summary>
        /// A missing list column is extracted with null as its default, so any of these twelve
        /// lists can be null after a load.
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
        /// These are created in the constructor, so they are never null when AdjustGrowData passes
        /// them on.
        /// </summary>
        public List<List<int>> m_ItemIds;
        public List<List<int>> m_ItemNums;
        public List<List<int>> m_ItemProbs;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            {
                // Numeric columns default to 0 when absent, so a row without an award id is keyed
                // as 0.
                m_AwardId = DBCUtil.ExtractNumeric<Int32>(node,"奖励ID",0);
            }
            {
                m_HeroNum = DBCUtil.ExtractNumeric<Int32>(node,"英雄个数",0);
            }
            {
                m_ItemIdList_1 = DBCUtil.ExtractNumericList<Int32>(node, "物品ID1", null);
            }
            {
                m_ItemNumList_1 = DBCUtil.ExtractNumericList<Int32>(node, "物品数量1", null);
            }
            {
                m_ItemProbList_1 = DBCUtil.ExtractNumericList<Int32>(node, "概率1", null);
            }
            {
                m_ItemIdList_2 = DBCUtil.ExtractNumericList<Int32>(node, "物品ID2", null);
            }
            {
                m_ItemNumList_2 = DBCUtil.ExtractNumericList<Int32>(node, "物品数量2", null);
            }
            {
                m_ItemProbList_2 = DBCUtil.ExtractNumericList<Int32>(node, "概率2", null);
            }
            {
                m_ItemIdList_3 = DBCUtil.ExtractNumericList<Int32>(node, "物品ID3", null);
            }
            {
                m_ItemNumList_3 = DBCUtil.ExtractNumericList<Int32>(node, "物品数量3", null);
            }
            {
                m_ItemProbList_3 = DBCUtil.ExtractNumericList<Int32>(node, "概率3", null);
            }
            {
                m_ItemIdList_4 = DBCUtil.ExtractNumericList<Int32>(node, "物品ID4", null);
            }
            {
                m_ItemNumList_4 = DBCUtil.ExtractNumericList<Int32>(node, "物品数量4", null);
            }
            {
                m_ItemProbList_4 = DBCUtil.ExtractNumericList<Int32>(node, "概率4", null);
            }

            // Must run after all twelve lists are read, because it passes them, together with
            // m_HeroNum, to build the combined lists.
            AdjustGrowData();

            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record is copied out of the table's byte array, and each of its 14 ints is a
            // table-relative value that ExtractInt or ExtractIntList turns back into the stored
            // data.
            var dataNode = TableRecordToND(table, index);

            m_AwardId = DBCUtil.ExtractInt(table, dataNode.AwardId, 0);
            m_HeroNum = DBCUtil.ExtractInt(table, dataNode.HeroNum, 0);
            m_ItemIdList_1 = DBCUtil.ExtractIntList(table, dataNode.ItemIdList1, null);
            m_ItemNumList_1 = DBCUtil.ExtractIntList(table, dataNode.ItemNumList1, null);
            m_ItemProbList_1 = DBCUtil.ExtractIntList(table, dataNode.ItemProbList1, null);
            m_ItemIdList_2 = DBCUtil.ExtractIntList(table, dataNode.ItemIdList2, null);
            m_ItemNumList_2 = DBCUtil.ExtractIntList(table, dataNode.ItemNumList2, null);
            m_ItemProbList_2 = DBCUtil.ExtractIntList(table, dataNode.ItemProbList2, null);
            m_ItemIdList_3 = DBCUtil.ExtractIntList(table, dataNode.ItemIdList3, null);
            m_ItemNumList_3 = DBCUtil.ExtractIntList(table, dataNode.ItemNumList3, null);
            m_ItemProbList_3 = DBCUtil.ExtractIntList(table, dataNode.ItemProbList3, null);
            m_ItemIdList_4 = DBCUtil.ExtractIntList(table, dataNode.ItemIdList4, null);
            m_ItemNumList_4 = DBCUtil.ExtractIntList(table, dataNode.ItemNumList4, null);
            m_ItemProbList_4 = DBCUtil.ExtractIntList(table, dataNode.ItemProbList4, null);

            AdjustGrowData();

            return true;
        }
        public void AddToBinary(BinaryTable table)
        {
            // Fields are set in the order the struct declares them. The byte layout comes from the
            // struct, so the assignment order here only has to cover every field.
            var dataNode = new PrizeRecord();
            // Each field holds whatever DBCUtil.SetValue returns for this table, which is the same
            // kind of int that CollectDataFromBinary later resolves with ExtractInt or
            // ExtractIntList.
            dataNode.AwardId = DBCUtil.SetValue(table, m_AwardId, 0);
            dataNode.HeroNum = DBCUtil.SetValue(table, m_HeroNum, 0);
            dataNode.ItemIdList1 = DBCUtil.SetValue(table, m_ItemIdList_1, null);
            dataNode.ItemNumList1 = DBCUtil.SetValue(table, m_ItemNumList_1, null);
            dataNode.ItemProbList1 = DBCUtil.SetValue(table, m_ItemProbList_1, null);
            dataNode.ItemIdList2 = DBCUtil.SetValue(table, m_ItemIdList_2, null);
            dataNode.ItemNumList2 = DBCUtil.SetValue(table, m_ItemNumList_2, null);
            dataNode.ItemProbList2 = DBCUtil.SetValue(table, m_ItemProbList_2, null);
            dataNode.ItemIdList3 = DBCUtil.SetValue(table, m_ItemIdList_3, null);
            dataNode.ItemNumList3 = DBCUtil.SetValue(table, m_ItemNumList_3, null);
            dataNode.ItemProbList3 = DBCUtil.SetValue(table, m_ItemProbList_3, null);
            dataNode.ItemIdList4 = DBCUtil.SetValue(table, m_ItemIdList_4, null);
            dataNode.ItemNumList4 = DBCUtil.SetValue(table, m_ItemNumList_4, null);
            dataNode.ItemProbList4 = DBCUtil.SetValue(table, m_ItemProbList_4, null);

            var bytes = NodeToTableRecord(dataNode);
            // The record goes into table.Records, where CollectDataFromBinary later finds it by
            // index.
            table.Records.Add(bytes);
        }
        public int GetId()
        {
            return m_AwardId;
        }

        /// <summary>
        /// Sequential layout with 14 int fields gives 56 bytes with no padding. Reordering, adding
        /// or removing a field changes the record format that both read and write depend on.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PrizeRecord
        {
            internal int AwardId;
            internal int HeroNum;
            internal int ItemIdList1;
            internal int ItemNumList1;
            internal int ItemProbList1;
            internal int ItemIdList2;
            internal int ItemNumList2;
            internal int ItemProbList2;
            internal int ItemIdList3;
            internal int ItemNumList3;
            internal int ItemProbList3;
            internal int ItemIdList4;
            internal int ItemNumList4;
            internal int ItemProbList4;
        };

        /// <summary>
        /// Reinterprets the start of the record's bytes as a PrizeRecord, so the record must hold
        /// at least 56 bytes.
        /// </summary>
        unsafe private PrizeRecord TableRecordToND(BinaryTable table, int index)
        {
            var t = table.Records[index] as byte[];
            fixed (byte* p = t)
            {
                return *(PrizeRecord*)p;
            }
        }

        unsafe private static byte[] NodeToTableRecord(PrizeRecord nd)
        {
            // The array is sized to exactly sizeof(PrizeRecord), which is 56, so the struct copy
            // fills it completely.
            var ret = new byte[sizeof(PrizeRecord)];
            fixed (byte* p = ret)
            {
                PrizeRecord* pos = (PrizeRecord*)p;
                *pos = nd;
            }
            return ret;
        }

        private void AdjustGrowData()
        {
            // m_HeroNum is passed as the count to each of the three calls, alongside the four
            // numbered lists of one kind.
            DBCUtil.ExtractValues(m_ItemIds, m_HeroNum,
                m_ItemIdList_1, m_ItemIdList_2, m_ItemIdList_3, m_ItemIdList_4);
            DBCUtil.ExtractValues(m_ItemNums, m_HeroNum,
                m_ItemNumList_1, m_ItemNumList_2, m_ItemNumList_3, m_ItemNumList_4);
            DBCUtil.ExtractValues(m_ItemProbs, m_HeroNum,
                m_ItemProbList_1, m_ItemProbList_2, m_ItemProbList_3, m_ItemProbList_4);
        }

        public ExpeditionPrizeConfig()
        {
            m_ItemIds = new List<List<int>>();
            m_ItemNums = new List<List<int>>();
            m_ItemProbs = new List<List<int>>();
        }
    }
}
