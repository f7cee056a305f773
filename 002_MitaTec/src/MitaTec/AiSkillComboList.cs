/*
 * Converts one AI skill combo row, made of an id, a description and a list of skill ids, between a
 * DBC row, a binary record in a BinaryTable, and public fields. Either loader fills the fields and
 * always returns true. AddToBinary packs the fields back into a record with the same defaults, and
 * GetId returns the key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace MitaTec {
    public sealed class AiSkillComboList : IData2 {
        public Int32 Id; // 技能招式ID
        public String Describe; // 描述
        public List<Int32> SkillList; // AI释放技能的列表

        public Boolean CollectDataFromDBC(DBC_Row node) {
            Id = DBCUtil.ExtractNumeric<Int32>(node, "Id", 0);
            Describe = DBCUtil.ExtractString(node, "Describe", "");
            // The default for SkillList is null rather than an empty list, on both the DBC path
            // and the binary path.
            SkillList = DBCUtil.ExtractNumericList<Int32>(node, "SkillList", null);
            return true;
        }

        public Boolean CollectDataFromBinary(BinaryTable table, Int32 index) {
            AiSkillComboRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.Id3, 0);
            // Describe2 and SkillList2 are Int32 values, so the text and the list are not inside
            // the record bytes. They are read back through the table, with the same defaults that
            // AddToBinary passes.
            Describe = DBCUtil.ExtractString(table, record.Describe2, "");
            SkillList = DBCUtil.ExtractIntList(table, record.SkillList2, null);
            return true;
        }

        public void AddToBinary(BinaryTable table) {
            byte[] bytes =
                TypeToBytes(
                            new AiSkillComboRecord {
                                                 Id3 = DBCUtil.SetValue(table, Id, 0),
                                                 Describe2 = DBCUtil.SetValue(table, Describe, ""),
                                                 SkillList2 = DBCUtil.SetValue(table, SkillList, null),
                                             });
            table.Records.Add(bytes);
        }

        public Int32 GetId() {
            return Id;
        }

        /// <summary>
        /// Sequential layout keeps these fields in declared order, so the bytes only fit code with this
        /// exact struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct AiSkillComboRecord {
            /// <summary>
            /// Three Int32 fields make each record 12 bytes. TypeToBytes allocates that size and
            /// GetRecord reads it.
            /// </summary>
            internal Int32 Id3;
            internal Int32 Describe2;
            internal Int32 SkillList2;
        }

        private unsafe AiSkillComboRecord GetRecord(BinaryTable table, Int32 index) {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes) {
                // Copies the struct out of the pinned byte array. The pin ends when the fixed
                // block does.
                return *(AiSkillComboRecord*)p;
            }
        }

        private static unsafe byte[] TypeToBytes(AiSkillComboRecord v) {
            byte[] bytes = new byte[sizeof(AiSkillComboRecord)];
            fixed (byte* p = bytes) {
                *(AiSkillComboRecord*)p = v;
            }
            return bytes;
        }
    }
}
