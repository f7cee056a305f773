/*
 * Holds one row of the camera table: an id, an active flag, a distance and height pair for each of
 * six scenes, and the enter and leave battle times. A row arrives either from a text table row,
 * looked up by column name, or from a binary table record, and AddToBinary writes the reverse. In
 * binary form each of the sixteen values is kept as the int that DBCUtil.SetValue returns for it.
 * These ints sit in a sequential struct whose bytes are copied to and from the table's record
 * list, so the field order of CameraConfigRecord is the binary format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// 镜头配置表，按角色形态 id 取：各场景下镜头的距离与高度，进出战斗的过渡时间。
    /// </summary>
    public sealed class CameraConfig : IData2
    {
        /// <summary>形态(Form) id</summary>
        public int Id = 0;
        public bool IsActive = false;
        /// <summary>
        /// Distance and height come in pairs, one pair per scene: idle, main city, newbie, combat,
        /// platform defense and moba.
        /// </summary>
        public float DisInIdle = 0f;
        public float HeightInIdle = 0f;
        public float DisInMainCity = 0f;
        public float HeightInMainCity = 0f;
        public float DisInNewbie = 0f;
        public float HeightInNewbie = 0f;
        public float DisInCombat = 0f;
        public float HeightInCombat = 0f;
        public float DisInPlatformDefense = 0f;
        public float HeightInPlatformDefense = 0f;
        public float DisInMoba = 0f;
        public float HeightInMoba = 0f;
        public float EnterBattleTime = 0f;
        public float LeaveBattleTime = 0f;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Each column is looked up by its name string, so the text table's headers must match
            // these names exactly; the last argument is the default handed to DBCUtil, the same
            // value as the field's initializer.
            Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            IsActive = DBCUtil.ExtractBool(node, "IsActive", false);
            DisInIdle = DBCUtil.ExtractNumeric<float>(node, "DisInIdle", 0f);
            HeightInIdle = DBCUtil.ExtractNumeric<float>(node, "HeightInIdle", 0f);
            DisInMainCity = DBCUtil.ExtractNumeric<float>(node, "DisInMainCity", 0f);
            HeightInMainCity = DBCUtil.ExtractNumeric<float>(node, "HeightInMainCity", 0f);
            DisInNewbie = DBCUtil.ExtractNumeric<float>(node, "DisInNewbie", 0f);
            HeightInNewbie = DBCUtil.ExtractNumeric<float>(node, "HeightInNewbie", 0f);
            DisInCombat = DBCUtil.ExtractNumeric<float>(node, "DisInCombat", 0f);
            HeightInCombat = DBCUtil.ExtractNumeric<float>(node, "HeightInCombat", 0f);
            DisInPlatformDefense = DBCUtil.ExtractNumeric<float>(node, "DisInPlatformDefense", 0f);
            HeightInPlatformDefense = DBCUtil.ExtractNumeric<float>(node, "HeightInPlatformDefense", 0f);
            DisInMoba = DBCUtil.ExtractNumeric<float>(node, "DisInMoba", 0f);
            HeightInMoba = DBCUtil.ExtractNumeric<float>(node, "HeightInMoba", 0f);
            EnterBattleTime = DBCUtil.ExtractNumeric<float>(node, "EnterBattleTime", 0f);
            LeaveBattleTime = DBCUtil.ExtractNumeric<float>(node, "LeaveBattleTime", 0f);
            return true;
        }

        /// <summary>
        /// Reads the record at index and turns each stored int back into its value through the same
        /// table, with ints, bools and floats each read by their own extractor; the mapping must
        /// mirror AddToBinary one for one.
        /// </summary>
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            CameraConfigRecord record = GetRecord(table, index);
            Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            IsActive = DBCUtil.ExtractBool(table, record.IsActiveValue, false);
            DisInIdle = DBCUtil.ExtractFloat(table, record.DisInIdleValue, 0f);
            HeightInIdle = DBCUtil.ExtractFloat(table, record.HeightInIdleValue, 0f);
            DisInMainCity = DBCUtil.ExtractFloat(table, record.DisInMainCityValue, 0f);
            HeightInMainCity = DBCUtil.ExtractFloat(table, record.HeightInMainCityValue, 0f);
            DisInNewbie = DBCUtil.ExtractFloat(table, record.DisInNewbieValue, 0f);
            HeightInNewbie = DBCUtil.ExtractFloat(table, record.HeightInNewbieValue, 0f);
            DisInCombat = DBCUtil.ExtractFloat(table, record.DisInCombatValue, 0f);
            HeightInCombat = DBCUtil.ExtractFloat(table, record.HeightInCombatValue, 0f);
            DisInPlatformDefense = DBCUtil.ExtractFloat(table, record.DisInPlatformDefenseValue, 0f);
            HeightInPlatformDefense = DBCUtil.ExtractFloat(table, record.HeightInPlatformDefenseValue, 0f);
            DisInMoba = DBCUtil.ExtractFloat(table, record.DisInMobaValue, 0f);
            HeightInMoba = DBCUtil.ExtractFloat(table, record.HeightInMobaValue, 0f);
            EnterBattleTime = DBCUtil.ExtractFloat(table, record.EnterBattleTimeValue, 0f);
            LeaveBattleTime = DBCUtil.ExtractFloat(table, record.LeaveBattleTimeValue, 0f);
            return true;
        }

        /// <summary>
        /// Each value goes to DBCUtil.SetValue with the same default used when reading, and the
        /// returned int is put in the matching record field before the record's bytes are added to
        /// table.Records.
        /// </summary>
        public void AddToBinary(BinaryTable table)
        {
            CameraConfigRecord record = new CameraConfigRecord();
            record.IdValue = DBCUtil.SetValue(table, Id, 0);
            record.IsActiveValue = DBCUtil.SetValue(table, IsActive, false);
            record.DisInIdleValue = DBCUtil.SetValue(table, DisInIdle, 0f);
            record.HeightInIdleValue = DBCUtil.SetValue(table, HeightInIdle, 0f);
            record.DisInMainCityValue = DBCUtil.SetValue(table, DisInMainCity, 0f);
            record.HeightInMainCityValue = DBCUtil.SetValue(table, HeightInMainCity, 0f);
            record.DisInNewbieValue = DBCUtil.SetValue(table, DisInNewbie, 0f);
            record.HeightInNewbieValue = DBCUtil.SetValue(table, HeightInNewbie, 0f);
            record.DisInCombatValue = DBCUtil.SetValue(table, DisInCombat, 0f);
            record.HeightInCombatValue = DBCUtil.SetValue(table, HeightInCombat, 0f);
            record.DisInPlatformDefenseValue = DBCUtil.SetValue(table, DisInPlatformDefense, 0f);
            record.HeightInPlatformDefenseValue = DBCUtil.SetValue(table, HeightInPlatformDefense, 0f);
            record.DisInMobaValue = DBCUtil.SetValue(table, DisInMoba, 0f);
            record.HeightInMobaValue = DBCUtil.SetValue(table, HeightInMoba, 0f);
            record.EnterBattleTimeValue = DBCUtil.SetValue(table, EnterBattleTime, 0f);
            record.LeaveBattleTimeValue = DBCUtil.SetValue(table, LeaveBattleTime, 0f);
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
        private struct CameraConfigRecord
        {
            /// <summary>
            /// Sixteen ints in sequential layout, 64 bytes, in the same order as the class fields;
            /// inserting or moving a field shifts every later one, so binary records written with
            /// the old order no longer line up.
            /// </summary>
            internal int IdValue;
            internal int IsActiveValue;
            internal int DisInIdleValue;
            internal int HeightInIdleValue;
            internal int DisInMainCityValue;
            internal int HeightInMainCityValue;
            internal int DisInNewbieValue;
            internal int HeightInNewbieValue;
            internal int DisInCombatValue;
            internal int HeightInCombatValue;
            internal int DisInPlatformDefenseValue;
            internal int HeightInPlatformDefenseValue;
            internal int DisInMobaValue;
            internal int HeightInMobaValue;
            internal int EnterBattleTimeValue;
            internal int LeaveBattleTimeValue;
        }

        /// <summary>
        /// Pins the byte array and copies its first 64 bytes out as the struct; the array needs to
        /// be one GetBytes produced so its length matches.
        /// </summary>
        private static unsafe CameraConfigRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            fixed (byte* p = bytes)
            {
                return *(CameraConfigRecord*)p;
            }
        }

        /// <summary>
        /// Allocates exactly sizeof(CameraConfigRecord) bytes and writes the struct into them while
        /// the array is pinned, which is the layout GetRecord later reads back.
        /// </summary>
        private static unsafe byte[] GetBytes(CameraConfigRecord record)
        {
            byte[] bytes = new byte[sizeof(CameraConfigRecord)];
            fixed (byte* p = bytes)
            {
                *(CameraConfigRecord*)p = record;
            }
            return bytes;
        }
    }
}
