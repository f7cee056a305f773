/*
 * Holds one row of the impact logic table, read from a text row or a binary record and writable
 * back as a binary record. ImpactLogicId chooses which registered impact logic starts, ticks and
 * stops the impact. On the binary path, each of the six values is converted by SetValue into an
 * int. The ints are packed into a private sequential struct of six ints, 24 bytes, that is
 * appended to table.Records, and reading copies those bytes back into the struct at the given
 * index. The field order in the struct, AddToBinary and CollectDataFromBinary must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 效果(impact)逻辑表。客户端只读这几列。
    /// </summary>
    public sealed class ImpactLogicData : IData2
    {
        public int Id = 0;
        /// <summary>
        /// Looked up in ImpactLogicManager; an id with no registered logic gives the impact no
        /// start, tick or stop behaviour, because ImpactSystem skips a null logic.
        /// </summary>
        public int ImpactLogicId = 0;
        public int ImpactType = 0;
        /// <summary>控制类效果（击飞、眩晕等）与减益效果</summary>
        public bool IsControl = false;
        public bool IsDeBuff = false;
        /// <summary>How long the impact lasts once started (ms); 0 or less: until it is stopped.</summary>
        public int Duration = 0;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            ImpactLogicId = DBCUtil.ExtractNumeric<int>(node, "ImpactLogicId", 0);
            ImpactType = DBCUtil.ExtractNumeric<int>(node, "ImpactType", 0);
            IsControl = DBCUtil.ExtractBool(node, "IsControl", false);
            IsDeBuff = DBCUtil.ExtractBool(node, "IsDeBuff", false);
            Duration = DBCUtil.ExtractNumeric<int>(node, "Duration", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Reads the struct fields in the same order that AddToBinary fills them. Each stored
            // int is turned back into a value by ExtractInt or ExtractBool, with the same defaults
            // as the text path.
            ImpactLogicDataRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            ImpactLogicId = DBCUtil.ExtractInt(table, record.ImpactLogicIdValue, 0);
            ImpactType = DBCUtil.ExtractInt(table, record.ImpactTypeValue, 0);
            IsControl = DBCUtil.ExtractBool(table, record.IsControlValue, false);
            IsDeBuff = DBCUtil.ExtractBool(table, record.IsDeBuffValue, false);
            Duration = DBCUtil.ExtractInt(table, record.DurationValue, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            ImpactLogicDataRecord record = new ImpactLogicDataRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.ImpactLogicIdValue = DBCUtil.SetValue(table, ImpactLogicId, 0);
            record.ImpactTypeValue = DBCUtil.SetValue(table, ImpactType, 0);
            // Booleans also go through SetValue and take one int slot in the record, like every
            // other column.
            record.IsControlValue = DBCUtil.SetValue(table, IsControl, false);
            record.IsDeBuffValue = DBCUtil.SetValue(table, IsDeBuff, false);
            record.DurationValue = DBCUtil.SetValue(table, Duration, 0);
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
        private struct ImpactLogicDataRecord
        {
            /// <summary>
            /// Six int fields in sequential layout make a 24-byte record. Adding, removing or
            /// reordering fields changes that layout, so binary tables written before the change no
            /// longer match it.
            /// </summary>
            internal int IdValue;
            internal int ImpactLogicIdValue;
            internal int ImpactTypeValue;
            internal int IsControlValue;
            internal int IsDeBuffValue;
            internal int DurationValue;
        }

        /// <summary>
        /// Pins the array so the garbage collector cannot move it, then copies
        /// sizeof(ImpactLogicDataRecord) bytes out as the struct. The array at index must hold at
        /// least that many bytes.
        /// </summary>
        private static unsafe ImpactLogicDataRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(ImpactLogicDataRecord*)p;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(record) bytes and copies the struct into them through a pinned
        /// pointer. The result is the form stored in table.Records.
        /// </summary>
        private static unsafe byte[] GetBytes(ImpactLogicDataRecord record)
        {
            byte[] bytes = new byte[sizeof(ImpactLogicDataRecord)];
            fixed (byte* p = bytes)
            {
                *(ImpactLogicDataRecord*)p = record;
            }
            return bytes;
        }
    }
}
