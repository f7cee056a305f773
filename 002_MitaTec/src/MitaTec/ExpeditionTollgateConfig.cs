/*
 * Uses the same load and store scheme as the monster row: a text DBC row or a binary table in, a
 * binary table out. The record layout is a sequential struct of four int handles. There is no
 * post-load step, so the fields hold exactly what was read. Positions stay as strings, and nothing
 * in this type parses them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 远征关卡表的一行：出生点、奖励物品、镜像玩家的 AI。
    /// </summary>
    public sealed class ExpeditionTollgateConfig : IData2
    {
        public int m_Id = 0;
        /// <summary>出生点，每项 "x y z"</summary>
        public List<string> m_Pos;
        public List<int> m_ItemId;
        public int m_ImageAiLogic = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            // A missing column leaves m_Pos null rather than empty, given the null default.
            m_Pos = DBCUtil.ExtractStringList(node, "Pos", null);
            m_ItemId = DBCUtil.ExtractNumericList<int>(node, "ItemId", null);
            m_ImageAiLogic = DBCUtil.ExtractNumeric<int>(node, "ImageAiLogic", 0);
            // Returns true whatever was read.
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            ExpeditionTollgateConfigRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_Pos = DBCUtil.ExtractStringList(table, record.PosValue, null);
            m_ItemId = DBCUtil.ExtractIntList(table, record.ItemIdValue, null);
            m_ImageAiLogic = DBCUtil.ExtractInt(table, record.ImageAiLogicValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ExpeditionTollgateConfigRecord record = new ExpeditionTollgateConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            // The typed null selects the string-array SetValue overload as the default.
            record.PosValue = DBCUtil.SetValue(table, m_Pos, (string[])null);
            record.ItemIdValue = DBCUtil.SetValue(table, m_ItemId, (int[])null);
            record.ImageAiLogicValue = DBCUtil.SetValue(table, m_ImageAiLogic, 0);
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ExpeditionTollgateConfigRecord
        {
            internal int IdValue;
            internal int PosValue;
            internal int ItemIdValue;
            internal int ImageAiLogicValue;
        }

        private static unsafe ExpeditionTollgateConfigRecord GetRecord(BinaryTable table, int index)
        {
            // The record must be at least 16 bytes, four ints, for the pointer read to stay inside
            // the array.
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ExpeditionTollgateConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(ExpeditionTollgateConfigRecord record)
        {
            // Each record written is 16 bytes, matching what GetRecord reads.
            byte[] bytes = new byte[sizeof(ExpeditionTollgateConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(ExpeditionTollgateConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
