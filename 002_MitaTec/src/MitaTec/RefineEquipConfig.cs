/*
 * Holds one row of the equipment refine table: a level, a wear slot, one main cost pair, two
 * replacement cost pairs, four experience values, six threshold/rate pairs and a link value. The
 * flat fields are filled from a DBC row or from a BinaryTable record. PostFillData then rebuilds
 * two derived lists from them: Materials from the three cost pairs and Probs from the six
 * threshold/rate pairs. GetProbByExp scans Probs to turn an experience value into a probability.
 * AddToBinary writes only the flat fields, so the lists are recomputed on every load.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class RefineEquipConfig : IData2
    {
        public int m_Id;
        public int m_JLLv;
        public int m_WearParts;
        public int m_CostItemID_1;
        public int m_CostNum_1;
        public int m_ReplaceCostItemID_1;
        public int m_ReplaceCostNum_1;
        public int m_ReplaceCostItemID_2;
        public int m_ReplaceCostNum_2;
        public int m_NextLv;
        public int m_OnceAddMinExp;
        public int m_OnceAddMaxExp;
        public int m_MaxExp;
        public int m_DailyLossExp;
        public int m_GeNum1;
        /// <summary>
        /// Rates 1 and 6 are ints while rates 2 to 5 are floats, in the DBC read, the binary read
        /// and the struct alike. A type change must be made in all three places to keep them
        /// matching.
        /// </summary>
        public int m_Rate1;
        public int m_GeNum2;
        public float m_Rate2;
        public int m_GeNum3;
        public float m_Rate3;
        public int m_GeNum4;
        public float m_Rate4;
        public int m_GeNum5;
        public float m_Rate5;
        public int m_GeNum6;
        public int m_Rate6;
        public int m_AppendAttributeConfigLink;
        /// <summary>
        /// Derived in PostFillData from the cost fields and never written to the binary record, so
        /// edits made to this list are lost on the next fill.
        /// </summary>
        public List<RefineMaterial> Materials = new List<RefineMaterial>();
        /// <summary>
        /// Derived from the six threshold/rate pairs and scanned in list order by GetProbByExp.
        /// </summary>
        public List<ProbTable> Probs = new List<ProbTable>();

        /// <summary>
        /// Each column is looked up by its header string, so renaming a column in the source table
        /// means changing the matching string here.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_JLLv = DBCUtil.ExtractNumeric<int>(node, "JL等级", 0);
            m_WearParts = DBCUtil.ExtractNumeric<int>(node, "装备位置", 0);
            m_CostItemID_1 = DBCUtil.ExtractNumeric<int>(node, "消耗物品ID_1", 0);
            m_CostNum_1 = DBCUtil.ExtractNumeric<int>(node, "消耗数量_1", 0);
            m_ReplaceCostItemID_1 = DBCUtil.ExtractNumeric<int>(node, "替代消耗物品ID_1", 0);
            m_ReplaceCostNum_1 = DBCUtil.ExtractNumeric<int>(node, "替代消耗数量_1", 0);
            m_ReplaceCostItemID_2 = DBCUtil.ExtractNumeric<int>(node, "替代消耗物品ID_2", 0);
            m_ReplaceCostNum_2 = DBCUtil.ExtractNumeric<int>(node, "替代消耗数量_2", 0);
            m_NextLv = DBCUtil.ExtractNumeric<int>(node, "升级后等级", 0);
            m_OnceAddMinExp = DBCUtil.ExtractNumeric<int>(node, "每次增加经验_最小", 0);
            m_OnceAddMaxExp = DBCUtil.ExtractNumeric<int>(node, "每次增加经验_最大", 0);
            m_MaxExp = DBCUtil.ExtractNumeric<int>(node, "经验池上限", 0);
            m_DailyLossExp = DBCUtil.ExtractNumeric<int>(node, "每日损失经验", 0);
            m_GeNum1 = DBCUtil.ExtractNumeric<int>(node, "概率表1_阈值", 0);
            m_Rate1 = DBCUtil.ExtractNumeric<int>(node, "概率表1_概率", 0);
            m_GeNum2 = DBCUtil.ExtractNumeric<int>(node, "概率表2_阈值", 0);
            m_Rate2 = DBCUtil.ExtractNumeric<float>(node, "概率表2_概率", 0);
            m_GeNum3 = DBCUtil.ExtractNumeric<int>(node, "概率表3_阈值", 0);
            m_Rate3 = DBCUtil.ExtractNumeric<float>(node, "概率表3_概率", 0);
            m_GeNum4 = DBCUtil.ExtractNumeric<int>(node, "概率表4_阈值", 0);
            m_Rate4 = DBCUtil.ExtractNumeric<float>(node, "概率表4_概率", 0);
            m_GeNum5 = DBCUtil.ExtractNumeric<int>(node, "概率表5_阈值", 0);
            m_Rate5 = DBCUtil.ExtractNumeric<float>(node, "概率表5_概率", 0);
            m_GeNum6 = DBCUtil.ExtractNumeric<int>(node, "概率表6_阈值", 0);
            m_Rate6 = DBCUtil.ExtractNumeric<int>(node, "概率表6_概率", 0);
            m_AppendAttributeConfigLink = DBCUtil.ExtractNumeric<int>(node, "增加属性方案对应集合", 0);
            this.PostFillData();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record has the same layout AddToBinary wrote: 27 four-byte slots in declaration
            // order, each passed to the extractor of the matching type.
            HeroDescs x = this.ptbytes2structs(table, index);
            m_Id = DBCUtil.ExtractInt(table, x.idx_m_Id, 0);
            m_JLLv = DBCUtil.ExtractInt(table, x.idx_m_JLLv, 0);
            m_WearParts = DBCUtil.ExtractInt(table, x.idx_m_WearParts, 0);
            m_CostItemID_1 = DBCUtil.ExtractInt(table, x.idx_m_CostItemID_1, 0);
            m_CostNum_1 = DBCUtil.ExtractInt(table, x.idx_m_CostNum_1, 0);
            m_ReplaceCostItemID_1 = DBCUtil.ExtractInt(table, x.idx_m_ReplaceCostItemID_1, 0);
            m_ReplaceCostNum_1 = DBCUtil.ExtractInt(table, x.idx_m_ReplaceCostNum_1, 0);
            m_ReplaceCostItemID_2 = DBCUtil.ExtractInt(table, x.idx_m_ReplaceCostItemID_2, 0);
            m_ReplaceCostNum_2 = DBCUtil.ExtractInt(table, x.idx_m_ReplaceCostNum_2, 0);
            m_NextLv = DBCUtil.ExtractInt(table, x.idx_m_NextLv, 0);
            m_OnceAddMinExp = DBCUtil.ExtractInt(table, x.idx_m_OnceAddMinExp, 0);
            m_OnceAddMaxExp = DBCUtil.ExtractInt(table, x.idx_m_OnceAddMaxExp, 0);
            m_MaxExp = DBCUtil.ExtractInt(table, x.idx_m_MaxExp, 0);
            m_DailyLossExp = DBCUtil.ExtractInt(table, x.idx_m_DailyLossExp, 0);
            m_GeNum1 = DBCUtil.ExtractInt(table, x.idx_m_GeNum1, 0);
            m_Rate1 = DBCUtil.ExtractInt(table, x.idx_m_Rate1, 0);
            m_GeNum2 = DBCUtil.ExtractInt(table, x.idx_m_GeNum2, 0);
            m_Rate2 = DBCUtil.ExtractFloat(table, x.idx_m_Rate2, 0);
            m_GeNum3 = DBCUtil.ExtractInt(table, x.idx_m_GeNum3, 0);
            m_Rate3 = DBCUtil.ExtractFloat(table, x.idx_m_Rate3, 0);
            m_GeNum4 = DBCUtil.ExtractInt(table, x.idx_m_GeNum4, 0);
            m_Rate4 = DBCUtil.ExtractFloat(table, x.idx_m_Rate4, 0);
            m_GeNum5 = DBCUtil.ExtractInt(table, x.idx_m_GeNum5, 0);
            m_Rate5 = DBCUtil.ExtractFloat(table, x.idx_m_Rate5, 0);
            m_GeNum6 = DBCUtil.ExtractInt(table, x.idx_m_GeNum6, 0);
            m_Rate6 = DBCUtil.ExtractInt(table, x.idx_m_Rate6, 0);
            m_AppendAttributeConfigLink = DBCUtil.ExtractInt(table, x.idx_m_AppendAttributeConfigLink, 0);
            this.PostFillData();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Each SetValue call stores one value in the table and returns the item kept in that
            // field's slot; those returned items, not the values, make up the record.
            HeroDescs x = new HeroDescs();
            x.idx_m_Id = DBCUtil.SetValue(table, m_Id, 0);
            x.idx_m_JLLv = DBCUtil.SetValue(table, m_JLLv, 0);
            x.idx_m_WearParts = DBCUtil.SetValue(table, m_WearParts, 0);
            x.idx_m_CostItemID_1 = DBCUtil.SetValue(table, m_CostItemID_1, 0);
            x.idx_m_CostNum_1 = DBCUtil.SetValue(table, m_CostNum_1, 0);
            x.idx_m_ReplaceCostItemID_1 = DBCUtil.SetValue(table, m_ReplaceCostItemID_1, 0);
            x.idx_m_ReplaceCostNum_1 = DBCUtil.SetValue(table, m_ReplaceCostNum_1, 0);
            x.idx_m_ReplaceCostItemID_2 = DBCUtil.SetValue(table, m_ReplaceCostItemID_2, 0);
            x.idx_m_ReplaceCostNum_2 = DBCUtil.SetValue(table, m_ReplaceCostNum_2, 0);
            x.idx_m_NextLv = DBCUtil.SetValue(table, m_NextLv, 0);
            x.idx_m_OnceAddMinExp = DBCUtil.SetValue(table, m_OnceAddMinExp, 0);
            x.idx_m_OnceAddMaxExp = DBCUtil.SetValue(table, m_OnceAddMaxExp, 0);
            x.idx_m_MaxExp = DBCUtil.SetValue(table, m_MaxExp, 0);
            x.idx_m_DailyLossExp = DBCUtil.SetValue(table, m_DailyLossExp, 0);
            x.idx_m_GeNum1 = DBCUtil.SetValue(table, m_GeNum1, 0);
            x.idx_m_Rate1 = DBCUtil.SetValue(table, m_Rate1, 0);
            x.idx_m_GeNum2 = DBCUtil.SetValue(table, m_GeNum2, 0);
            x.idx_m_Rate2 = DBCUtil.SetValue(table, m_Rate2, 0);
            x.idx_m_GeNum3 = DBCUtil.SetValue(table, m_GeNum3, 0);
            x.idx_m_Rate3 = DBCUtil.SetValue(table, m_Rate3, 0);
            x.idx_m_GeNum4 = DBCUtil.SetValue(table, m_GeNum4, 0);
            x.idx_m_Rate4 = DBCUtil.SetValue(table, m_Rate4, 0);
            x.idx_m_GeNum5 = DBCUtil.SetValue(table, m_GeNum5, 0);
            x.idx_m_Rate5 = DBCUtil.SetValue(table, m_Rate5, 0);
            x.idx_m_GeNum6 = DBCUtil.SetValue(table, m_GeNum6, 0);
            x.idx_m_Rate6 = DBCUtil.SetValue(table, m_Rate6, 0);
            x.idx_m_AppendAttributeConfigLink = DBCUtil.SetValue(table, m_AppendAttributeConfigLink, 0);
            // There are 27 fields of 4 bytes each, and float is 4 bytes like int, so every record
            // is 108 bytes with no padding between slots.
            byte[] data = structs2pbytes(x);
            table.Records.Add(data);
        }

        /// <summary>
        /// This table is keyed by m_Id, whereas the refine-level table uses its refine level as the
        /// id.
        /// </summary>
        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// Reads and writes depend on this field order. Inserting a field in the middle shifts
        /// every later slot and misreads binary files already written; the read, write and struct
        /// must change together.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct HeroDescs
        {
            public int idx_m_Id;
            public int idx_m_JLLv;
            public int idx_m_WearParts;
            public int idx_m_CostItemID_1;
            public int idx_m_CostNum_1;
            public int idx_m_ReplaceCostItemID_1;
            public int idx_m_ReplaceCostNum_1;
            public int idx_m_ReplaceCostItemID_2;
            public int idx_m_ReplaceCostNum_2;
            public int idx_m_NextLv;
            public int idx_m_OnceAddMinExp;
            public int idx_m_OnceAddMaxExp;
            public int idx_m_MaxExp;
            public int idx_m_DailyLossExp;
            public int idx_m_GeNum1;
            public int idx_m_Rate1;
            public int idx_m_GeNum2;
            public float idx_m_Rate2;
            public int idx_m_GeNum3;
            public float idx_m_Rate3;
            public int idx_m_GeNum4;
            public float idx_m_Rate4;
            public int idx_m_GeNum5;
            public float idx_m_Rate5;
            public int idx_m_GeNum6;
            public int idx_m_Rate6;
            public int idx_m_AppendAttributeConfigLink;
        };

        private HeroDescs ptbytes2structs(BinaryTable inTable, int inRecordIdx)
        {
            HeroDescs outStruct;
            unsafe
            {
                // Pinning keeps the array still while its first 108 bytes are read as the struct.
                // An empty record throws at [0], and a shorter record does not meet this method's
                // precondition.
                fixed(byte* pPoint = &inTable.Records[inRecordIdx][0])
                {
                    outStruct = *((HeroDescs*)pPoint);
                }
            }
            return outStruct;
        }
        
        private static unsafe byte[] structs2pbytes(HeroDescs inStruct)
        {
            // sizeof on this struct needs the unsafe context the method declares; here it yields
            // 108.
            byte[] outBytes = new byte[sizeof(HeroDescs)];
            unsafe
            {
                fixed(byte* pPoint = &outBytes[0])
                {
                    HeroDescs* pStruct = (HeroDescs*)pPoint;
                    *pStruct = inStruct;
                }
            }
            return outBytes;
        }

        /// <summary>
        /// Both fill paths run this last, and they must, because it reads the flat fields just set;
        /// run earlier, it would build from old or zero values. Each list is cleared before being
        /// rebuilt, so filling the same object twice does not stack duplicate entries.
        /// </summary>
        private void PostFillData()
        {
            // 额外的初始化工作，放在这里
            Materials.Clear();
            // Materials are listed as replace 2, then the main cost, then replace 1, an order that
            // callers may rely on.
            DBCUtil.ExtractValues(Materials, 3, new RefineMaterial(m_ReplaceCostItemID_2, m_ReplaceCostNum_2),
                                                new RefineMaterial(m_CostItemID_1, m_CostNum_1),
                                                new RefineMaterial(m_ReplaceCostItemID_1, m_ReplaceCostNum_1));
            // The arguments run from table 6 down to table 1. GetProbByExp takes the first entry
            // that matches, so this order decides which threshold wins when several are reached.
            Probs.Clear();
            DBCUtil.ExtractValues(Probs, 6, new ProbTable(m_GeNum6, m_Rate6),
                                                new ProbTable(m_GeNum5, m_Rate5),
                                                new ProbTable(m_GeNum4, m_Rate4),
                                                new ProbTable(m_GeNum3, m_Rate3),
                                                new ProbTable(m_GeNum2, m_Rate2),
                                                new ProbTable(m_GeNum1, m_Rate1));
        }

        /// <summary>
        /// Scans Probs in list order and returns the Prob of the first entry whose Exp is at or
        /// below exp, or 0 when there is none. With entries (100, 0.5) then (50, 0.2), exp 70 skips
        /// the first entry and returns 0.2, exp 100 returns 0.5 because the test is inclusive, and
        /// exp 30 returns 0. The first match is the highest threshold reached only while entries
        /// are ordered by falling Exp.
        /// </summary>
        public float GetProbByExp(int exp)
        {
            float prob = 0.0f;
            foreach (var table in Probs)
            {
                if (exp >= table.Exp)
                {
                    prob = table.Prob;
                    break;
                }
            }
            return prob;
        }
    }
}
