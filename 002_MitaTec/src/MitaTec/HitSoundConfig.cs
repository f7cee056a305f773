/*
 * Represents one hit sound row, made of an id, a float period time and a maximum period count. It
 * is filled from a DBC row by column name or from a binary table record, and written back in the
 * same form. The record struct holds three Int32 indexes that DBCUtil resolves in the table. The
 * read and write paths must list the same fields, in the same order and with the same defaults.
 */
using System;
using System.Runtime.InteropServices;

using MitaTec;

namespace MitaTec
{
    public sealed class HitSoundConfig : IData2
    {
        /// <summary>
        /// The sequential layout gives a 12-byte record, with fields in declaration order.
        /// Reordering them changes how stored bytes are read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HitSoundConfigDBCStruct
        {
            public Int32 IdIndex;
            public Int32 PeriodTimeIndex;
            public Int32 MaxPeriodCountIndex;
        }

        public int Id;
        // 播报周期时间
        public float PeriodTime;
        // 受击数展示的周期数
        public int MaxPeriodCount;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<Int32>(node, "id", 0);
            PeriodTime = DBCUtil.ExtractNumeric<float>(node, "PeriodTime", 0);
            MaxPeriodCount = DBCUtil.ExtractNumeric<Int32>(node, "MaxPeriodCount", 0);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            HitSoundConfigDBCStruct itemData = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, itemData.IdIndex, 0);
            // PeriodTime uses ExtractFloat rather than ExtractInt, matching the float value that
            // AddToBinary stores through the 0f overload.
            PeriodTime = DBCUtil.ExtractFloat(table, itemData.PeriodTimeIndex, 0);
            MaxPeriodCount = DBCUtil.ExtractInt(table, itemData.MaxPeriodCountIndex, 0);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            HitSoundConfigDBCStruct itemData = new HitSoundConfigDBCStruct
            {
                IdIndex = DBCUtil.SetValue(table, Id, 0),
                PeriodTimeIndex = DBCUtil.SetValue(table, PeriodTime, 0f),
                MaxPeriodCountIndex = DBCUtil.SetValue(table, MaxPeriodCount, 0),
            };

            byte[] rec = StructObjectToBytes(itemData);
            table.Records.Add(rec);
        }

        public int GetId()
        {
            return Id;
        }

        unsafe private HitSoundConfigDBCStruct GetRecord(BinaryTable table, int index)
        {
            byte[] rec = table.Records[index];
            // Pinning keeps the array in place while its first 12 bytes are read as the struct. A
            // shorter record would be read past its end.
            fixed (byte* pTmp = rec)
            {
                return ((HitSoundConfigDBCStruct*)pTmp)[0];
            }
        }

        unsafe private static byte[] StructObjectToBytes(HitSoundConfigDBCStruct rec)
        {
            // Sized exactly to the struct, so every written record has the length that GetRecord
            // reads.
            byte[] bytes = new byte[sizeof(HitSoundConfigDBCStruct)];
            fixed (byte* pTmp = bytes)
            {
                HitSoundConfigDBCStruct* ptr = (HitSoundConfigDBCStruct*)pTmp;
                ptr[0] = rec;
            }

            return bytes;
        }
    }
}
