/*
 * Holds one mission row: id, type, drop id and the guides it triggers. The row loads from a text
 * table row by column name or from a binary record built by AddToBinary. That record stores each
 * field as an int from DBCUtil.SetValue in the nested struct and appends the struct's bytes to
 * table.Records. CollectDataFromBinary casts the bytes back and resolves each int, using
 * ExtractIntList for TriggerGuides. MissionConfigProvider keeps these rows and compares
 * MissionType with c_DailyMission to find daily missions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 任务表的一行。
    /// </summary>
    public sealed class MissionConfig : IData2
    {
        public int Id = 0;
        /// <summary>c_DailyMission 为每日任务</summary>
        public int MissionType = 0;
        /// <summary>SceneDropOut 的 id</summary>
        public int DropId = 0;
        public List<int> TriggerGuides;
        /// <summary>
        /// Only this value makes GetDailyMissionId include a row. Every other MissionType value is
        /// left out.
        /// </summary>
        public const int c_DailyMission = 1;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            MissionType = DBCUtil.ExtractNumeric<int>(node, "MissionType", 0);
            DropId = DBCUtil.ExtractNumeric<int>(node, "DropId", 0);
            // null is passed as the default, so TriggerGuides may be null after loading.
            TriggerGuides = DBCUtil.ExtractNumericList<int>(node, "TriggerGuides", null);
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            MissionConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            MissionType = DBCUtil.ExtractInt(table, record.MissionTypeValue, 0);
            DropId = DBCUtil.ExtractInt(table, record.DropIdValue, 0);
            TriggerGuides = DBCUtil.ExtractIntList(table, record.TriggerGuidesValue, null);
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            MissionConfigRecord record = new MissionConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.MissionTypeValue = DBCUtil.SetValue(table, MissionType, 0);
            record.DropIdValue = DBCUtil.SetValue(table, DropId, 0);
            // The cast gives the null default the int[] type used by the list form of SetValue.
            record.TriggerGuidesValue = DBCUtil.SetValue(table, TriggerGuides, (int[])null);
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
        private struct MissionConfigRecord
        {
            internal int IdValue;
            internal int MissionTypeValue;
            internal int DropIdValue;
            internal int TriggerGuidesValue;
        }

        private static unsafe MissionConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(MissionConfigRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(MissionConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(MissionConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(MissionConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
