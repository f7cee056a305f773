/*
 * Represents one growth fund reward row, filled from a DBC row by column name or from a record in
 * a binary table, and able to write itself back into a binary table. The private struct is the
 * fixed binary record. Each of its six Int32 fields is an index that DBCUtil resolves in the
 * table, not the value itself. CollectDataFromBinary and AddToBinary must keep the same fields and
 * defaults, so that a written record reads back the same. LevelIndex is neither read nor written
 * here, because GrowthFundConfigProvider fills it after loading.
 */
using System;
using System.Runtime.InteropServices;

using MitaTec;

namespace MitaTec
{
    public sealed class GrowthFundConfig : IData2
    {
        /// <summary>
        /// The sequential layout fixes the field order, so the raw record bytes map directly onto
        /// this struct. Reordering or adding fields changes the binary format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct GrowthFundConfigDBCStruct
        {
            public Int32 GrowthFundIdIndex;
            public Int32 RewardNameIndex;
            public Int32 RewardTypeIndex;
            public Int32 RequirePlayerLvIndex;
            public Int32 ItemIdIndex;
            public Int32 ItemNumIndex;
        }

        public int GrowthFundId;
        public string RewardName;
        public int RewardType;
        // 成长基金激活主角等级需求
        public int RequirePlayerLv;
        public int ItemId;
        public int ItemNum;

        // 转换为的界面[等级]
        public int LevelIndex;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            GrowthFundId = DBCUtil.ExtractNumeric<Int32>(node, "id", 0);
            RewardName = DBCUtil.ExtractString(node, "name", "");
            // The last argument is the fallback value. RewardType falls back to 2, while every
            // other numeric field falls back to 0.
            RewardType = DBCUtil.ExtractNumeric<Int32>(node, "rewardType", 2);
            RequirePlayerLv = DBCUtil.ExtractNumeric<Int32>(node, "RequirePlayerLv", 0);
            ItemId = DBCUtil.ExtractNumeric<Int32>(node, "Item_id", 0);
            ItemNum = DBCUtil.ExtractNumeric<Int32>(node, "Item_num", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            GrowthFundConfigDBCStruct itemData = GetRecord(table, index);
            GrowthFundId = DBCUtil.ExtractInt(table, itemData.GrowthFundIdIndex, 0);
            RewardName = DBCUtil.ExtractString(table, itemData.RewardNameIndex, "");
            RewardType = DBCUtil.ExtractInt(table, itemData.RewardTypeIndex, 2);
            RequirePlayerLv = DBCUtil.ExtractInt(table, itemData.RequirePlayerLvIndex, 0);
            ItemId = DBCUtil.ExtractInt(table, itemData.ItemIdIndex, 0);
            ItemNum = DBCUtil.ExtractInt(table, itemData.ItemNumIndex, 0);

            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            // Each SetValue stores the value in the table and returns the index kept in the
            // record. The defaults match those used when reading.
            GrowthFundConfigDBCStruct itemData = new GrowthFundConfigDBCStruct
            {
                GrowthFundIdIndex = DBCUtil.SetValue(table, GrowthFundId, 0),
                RewardNameIndex = DBCUtil.SetValue(table, RewardName, ""),
                RewardTypeIndex = DBCUtil.SetValue(table, RewardType, 2),
                RequirePlayerLvIndex = DBCUtil.SetValue(table, RequirePlayerLv, 0),
                ItemIdIndex = DBCUtil.SetValue(table, ItemId, 0),
                ItemNumIndex = DBCUtil.SetValue(table, ItemNum, 0),
            };

            byte[] rec = StructObjectToBytes(itemData);
            table.Records.Add(rec);
        }

        public int GetId()
        {
            return GrowthFundId;
        }

        unsafe private GrowthFundConfigDBCStruct GetRecord(BinaryTable table, int index)
        {
            byte[] rec = table.Records[index];
            // Pinning keeps the array from moving while its bytes are reinterpreted as the struct.
            // The record must hold at least 24 bytes, which is six Int32 values.
            fixed (byte* pTmp = rec)
            {
                return ((GrowthFundConfigDBCStruct*)pTmp)[0];
            }
        }

        unsafe private static byte[] StructObjectToBytes(GrowthFundConfigDBCStruct rec)
        {
            // The buffer is sized as sizeof of the struct, 24 bytes here, so each record has the
            // exact length that GetRecord reads back.
            byte[] bytes = new byte[sizeof(GrowthFundConfigDBCStruct)];
            fixed (byte* pTmp = bytes)
            {
                GrowthFundConfigDBCStruct* ptr = (GrowthFundConfigDBCStruct*)pTmp;
                ptr[0] = rec;
            }

            return bytes;
        }
    }
}
