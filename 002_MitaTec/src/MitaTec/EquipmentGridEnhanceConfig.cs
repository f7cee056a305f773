/*
 * Holds one equipment enhancement step: level, wear slot, item costs, success rate and failure
 * rules. It converts that step between a DBC text row, a fixed-layout binary record and these
 * fields. Both loaders fill the scalar fields, then CreateTempVar copies the two cost item/count
 * pairs into the m_CostItemID and m_CostItemNum arrays so callers can loop over costs. AddToBinary
 * writes only the scalar fields back, as a Row struct image appended to a BinaryTable, since the
 * arrays are rebuilt on every load.
 */
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 装备强化DBC配置
    /// 装备升级强化系统必须配置，除了进阶
    /// 配置范围，强化、进阶、升星所需
    /// </summary>
    public sealed class EquipmentGridEnhanceConfig : IData2
    {
        /// <summary>
        /// Sizes the two cost arrays. CreateTempVar fills only indexes 0 and 1, so raising this
        /// adds slots that stay zero, with no new columns behind them.
        /// </summary>
        public const int MaxCostItemCount = 2;
        public int m_Id;                         // 督盘ID
        public int m_QHLv;                       // 强化等级
        public int m_WearParts;                  // 装备部位  对应物品的 RepairType->装备类型
        public int m_CostItemID_1;               // 消耗物品
        public int m_CostNum_1;                  // 消耗物品数
        public int m_CostItemID_2;               // 消耗物品
        public int m_CostNum_2;                  // 消耗物品数
        public int m_ProtectItemID;              // 保护符ID
        public int m_ProtectItemNum;             // 保护符数量
        public float m_UpgradeRate;              // 强化概率
        public int m_DropToLevel;                // 强化失败后掉落至XX级，0表示不有
        public int m_AccumulativeNumToSuccess;   // 累计X次失败后，必定成功
        public int m_AccumulativeFailNumBeforeCanSuccess;   // 失败x次前，无法成功
        public int m_NextLevel;                  // 下一等级，0表示无静阶
        public int m_IgnoreDamage;               // 免除伤害
        public float m_FinalDamageReduceRate;    // 最终伤害比率
        /// <summary>
        /// Mirror the _1 and _2 cost fields by index (0 for _1, 1 for _2). They are allocated once
        /// in the constructor and overwritten in place on every load, so a held reference sees the
        /// values of the latest row collected.
        /// </summary>
        public int[] m_CostItemID;
        public int[] m_CostItemNum;


        /// <summary>
        /// Reads each column by name with 0 or 0f as the fallback. UpgradeRate and
        /// FinalDamageReduceRate are read as float and the rest as int. Returns true in every case,
        /// after CreateTempVar has synced the cost arrays.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            this.m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            this.m_QHLv = DBCUtil.ExtractNumeric<int>(node, "QHLv", 0);
            this.m_WearParts = DBCUtil.ExtractNumeric<int>(node, "WearParts", 0);
            this.m_CostItemID_1 = DBCUtil.ExtractNumeric<int>(node, "CostItemID_1", 0);
            this.m_CostNum_1 = DBCUtil.ExtractNumeric<int>(node, "CostNum_1", 0);
            this.m_CostItemID_2 = DBCUtil.ExtractNumeric<int>(node, "CostItemID_2", 0);
            this.m_CostNum_2 = DBCUtil.ExtractNumeric<int>(node, "CostNum_2", 0);
            this.m_ProtectItemID = DBCUtil.ExtractNumeric<int>(node, "ProtectItemID", 0);
            this.m_ProtectItemNum = DBCUtil.ExtractNumeric<int>(node, "ProtectItemNum", 0);
            this.m_UpgradeRate = DBCUtil.ExtractNumeric<float>(node, "UpgradeRate", 0f);
            this.m_DropToLevel = DBCUtil.ExtractNumeric<int>(node, "DropToLevel", 0);
            this.m_AccumulativeNumToSuccess = DBCUtil.ExtractNumeric<int>(node, "AccumulativeNumToSuccess", 0);
            this.m_AccumulativeFailNumBeforeCanSuccess = DBCUtil.ExtractNumeric<int>(node, "AccumulativeFailNumBeforeCanSuccess", 0);
            this.m_NextLevel = DBCUtil.ExtractNumeric<int>(node, "NextLevel", 0);
            this.m_IgnoreDamage = DBCUtil.ExtractNumeric<int>(node, "IgnoreDamage", 0);
            this.m_FinalDamageReduceRate = DBCUtil.ExtractNumeric<float>(node, "FinalDamageReduceRate", 0f);

            // Must follow the assignments, because it copies the cost fields just read.
            CreateTempVar();
            return true;
        }
        /// <summary>
        /// Binary layout of one record: 16 four-byte fields (14 ints, 2 floats), 64 bytes in
        /// declaration order. AddToBinary writes and GetItemRow reads this exact order, so
        /// reordering fields changes the format of stored tables.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Row
        {
            internal int Id;
            internal int QHLv;
            internal int WearParts;
            internal int CostItemID_1;
            internal int CostNum_1;
            internal int CostItemID_2;
            internal int CostNum_2;
            internal int ProtectItemID;
            internal int ProtectItemNum;
            internal float UpgradeRate;
            internal int DropToLevel;
            internal int AccumulativeNumToSuccess;
            internal int AccumulativeFailNumBeforeCanSuccess;
            internal int NextLevel;
            internal int IgnoreDamage;
            internal float FinalDamageReduceRate;
        }

        /// <summary>
        /// Copies a Row out of record index and passes each slot through DBCUtil.ExtractInt or
        /// ExtractFloat with the table, keeping the same types as the DBC path. It then rebuilds
        /// the cost arrays.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            var row = GetItemRow(table, index);

            this.m_Id = DBCUtil.ExtractInt(table, row.Id, 0);
            this.m_QHLv = DBCUtil.ExtractInt(table, row.QHLv, 0);
            this.m_WearParts = DBCUtil.ExtractInt(table, row.WearParts, 0);
            this.m_CostItemID_1 = DBCUtil.ExtractInt(table, row.CostItemID_1, 0);
            this.m_CostNum_1 = DBCUtil.ExtractInt(table, row.CostNum_1, 0);
            this.m_CostItemID_2 = DBCUtil.ExtractInt(table, row.CostItemID_2, 0);
            this.m_CostNum_2 = DBCUtil.ExtractInt(table, row.CostNum_2, 0);
            this.m_ProtectItemID = DBCUtil.ExtractInt(table, row.ProtectItemID, 0);
            this.m_ProtectItemNum = DBCUtil.ExtractInt(table, row.ProtectItemNum, 0);
            this.m_UpgradeRate = DBCUtil.ExtractFloat(table, row.UpgradeRate, 0f);
            this.m_DropToLevel = DBCUtil.ExtractInt(table, row.DropToLevel, 0);
            this.m_AccumulativeNumToSuccess = DBCUtil.ExtractInt(table, row.AccumulativeNumToSuccess, 0);
            this.m_AccumulativeFailNumBeforeCanSuccess = DBCUtil.ExtractInt(table, row.AccumulativeFailNumBeforeCanSuccess, 0);
            this.m_NextLevel = DBCUtil.ExtractInt(table, row.NextLevel, 0);
            this.m_IgnoreDamage = DBCUtil.ExtractInt(table, row.IgnoreDamage, 0);
            this.m_FinalDamageReduceRate = DBCUtil.ExtractFloat(table, row.FinalDamageReduceRate, 0f);

            CreateTempVar();
            return true;
        }

        /// <summary>
        /// Each field passes through DBCUtil.SetValue, and the float calls keep UpgradeRate and
        /// FinalDamageReduceRate as floats in the struct. The image is appended, so the record's
        /// index is its position in add order.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            var row = new Row()
            {
                Id = DBCUtil.SetValue(table, this.m_Id, 0),
                QHLv = DBCUtil.SetValue(table, this.m_QHLv, 0),
                WearParts = DBCUtil.SetValue(table, this.m_WearParts, 0),
                CostItemID_1 = DBCUtil.SetValue(table, this.m_CostItemID_1, 0),
                CostNum_1 = DBCUtil.SetValue(table, this.m_CostNum_1, 0),
                CostItemID_2 = DBCUtil.SetValue(table, this.m_CostItemID_2, 0),
                CostNum_2 = DBCUtil.SetValue(table, this.m_CostNum_2, 0),
                ProtectItemID = DBCUtil.SetValue(table, this.m_ProtectItemID, 0),
                ProtectItemNum = DBCUtil.SetValue(table, this.m_ProtectItemNum, 0),
                UpgradeRate = DBCUtil.SetValue(table, this.m_UpgradeRate, 0f),
                DropToLevel = DBCUtil.SetValue(table, this.m_DropToLevel, 0),
                AccumulativeNumToSuccess = DBCUtil.SetValue(table, this.m_AccumulativeNumToSuccess, 0),
                AccumulativeFailNumBeforeCanSuccess = DBCUtil.SetValue(table, this.m_AccumulativeFailNumBeforeCanSuccess, 0),
                NextLevel = DBCUtil.SetValue(table, this.m_NextLevel, 0),
                IgnoreDamage = DBCUtil.SetValue(table, this.m_IgnoreDamage, 0),
                FinalDamageReduceRate = DBCUtil.SetValue(table, this.m_FinalDamageReduceRate, 0f)
            };

            var bytes = GetItemBytes(row);
            table.Records.Add(bytes);
        }

        /// <summary>
        /// Pins the record array and copies a Row out of its first bytes. The record is expected to
        /// be one produced by GetItemBytes, 64 bytes long.
        /// </summary>
        private unsafe Row GetItemRow(BinaryTable table, int index)
        {
            var bytes = table.Records[index];
            fixed (byte* pBytes = bytes)
            {
                return *(Row*)pBytes;
            }
        }

        /// <summary>
        /// Allocates sizeof(Row) bytes, 64 here, and writes the struct over them through a pinned
        /// pointer.
        /// </summary>
        private static unsafe byte[] GetItemBytes(Row row)
        {
            var bytes = new byte[sizeof(Row)];
            fixed (byte* pBytes = bytes)
            {
                var pRow = (Row*)pBytes;
                *pRow = row;
            }
            return bytes;
        }

        public int GetId()
        {
            return this.m_Id;
        }

        /// <summary>
        /// Copies the numbered cost fields into the arrays. With CostItemID_1 = 1001, CostNum_1 = 3
        /// and CostItemID_2 = 0, m_CostItemID becomes {1001, 0} and m_CostItemNum becomes {3,
        /// CostNum_2}.
        /// </summary>
        void CreateTempVar()
        {
            this.m_CostItemID[0] = this.m_CostItemID_1;
            this.m_CostItemID[1] = this.m_CostItemID_2;
            this.m_CostItemNum[0] = this.m_CostNum_1;
            this.m_CostItemNum[1] = this.m_CostNum_2;
        }

        /// <summary>
        /// Allocates both arrays before any load, since CreateTempVar writes into them by index.
        /// </summary>
        public EquipmentGridEnhanceConfig()
        {
            this.m_CostItemID = new int[MaxCostItemCount];
            this.m_CostItemNum = new int[MaxCostItemCount];
        }

    }
}
