/*
 * Holds one row of the partner level-up table: its Id, an item cost, and three display strings. A
 * row is read either from a text table by column name or from a binary table record. AddToBinary
 * writes the row back as a record of five ints, one per field, each being what DBCUtil.SetValue
 * returned. The struct, AddToBinary and CollectDataFromBinary list the five fields in one order,
 * because the record is copied byte for byte.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 伙伴升级表，按等级取。
    /// </summary>
    public sealed class PartnerLevelUpConfig : IData2
    {
        public int Id = 0;
        public int ItemCost = 0;
        public string FrameSpriteName = "";
        public string RankColor = "";
        public string PartnerRank = "";

        /// <summary>
        /// Columns are looked up by name, so their order in the text file does not matter. Both
        /// loaders return true whatever values they read.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            ItemCost = DBCUtil.ExtractNumeric<int>(node, "ItemCost", 0);
            FrameSpriteName = DBCUtil.ExtractString(node, "FrameSpriteName", "");
            RankColor = DBCUtil.ExtractString(node, "RankColor", "");
            PartnerRank = DBCUtil.ExtractString(node, "PartnerRank", "");
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            PartnerLevelUpConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            ItemCost = DBCUtil.ExtractInt(table, record.ItemCostValue, 0);
            FrameSpriteName = DBCUtil.ExtractString(table, record.FrameSpriteNameValue, "");
            RankColor = DBCUtil.ExtractString(table, record.RankColorValue, "");
            PartnerRank = DBCUtil.ExtractString(table, record.PartnerRankValue, "");
            return true;
        }

        /// <summary>
        /// Ints and strings go through different SetValue overloads, but the record keeps only the
        /// ints those calls return.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            PartnerLevelUpConfigRecord record = new PartnerLevelUpConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.ItemCostValue = DBCUtil.SetValue(table, ItemCost, 0);
            record.FrameSpriteNameValue = DBCUtil.SetValue(table, FrameSpriteName, "");
            record.RankColorValue = DBCUtil.SetValue(table, RankColor, "");
            record.PartnerRankValue = DBCUtil.SetValue(table, PartnerRank, "");
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PartnerLevelUpConfigRecord
        {
            /// <summary>
            /// Sequential layout of five ints gives a 20-byte record, with ItemCostValue at offset
            /// 4 and PartnerRankValue at offset 16.
            /// </summary>
            internal int IdValue;
            internal int ItemCostValue;
            internal int FrameSpriteNameValue;
            internal int RankColorValue;
            internal int PartnerRankValue;
        }

        private static unsafe PartnerLevelUpConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                // Copies the struct from the front of the record's byte array while fixed keeps
                // the array pinned.
                return *(PartnerLevelUpConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(PartnerLevelUpConfigRecord record)
        {
            // The array is sized by sizeof, 20 bytes here, so GetRecord reads back exactly what is
            // written.
            byte[] bytes = new byte[sizeof(PartnerLevelUpConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(PartnerLevelUpConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
