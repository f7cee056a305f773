/*
 * Describes one placed unit of a scene and converts it to and from two storage forms. One is a
 * named-column DBC row; the other is a fixed-size binary record whose fields are ints handed out
 * by DBCUtil. Both readers fill the same raw fields and then call AfterCollect, which builds the
 * Vector3 positions and the eight-slot AI parameter array. The derived fields are therefore only
 * valid after a load. AddToBinary writes the raw fields back in the order the binary reader
 * expects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 场景单位表的一行：场景里的一个 NPC 或玩家出生点（位置、朝向、AI、阵营）。
    /// </summary>
    public sealed class Data_Unit : IData2
    {
        public int m_Id = 0;
        /// <summary>NpcConfig 的 id</summary>
        public int m_LinkId = 0;
        public int m_CampId = 0;
        /// <summary>x,y,z</summary>
        public List<float> m_PosValue;
        /// <summary>x,y,z</summary>
        public List<float> m_Pos2Value;
        public float m_RotAngle = 0f;
        public int m_AiLogic = 0;
        public List<string> m_AiParamValue;
        public bool m_IsEnable = true;
        public List<string> m_IdleAnims;
        /// <summary>
        /// m_Pos and m_Pos2 come from m_PosValue and m_Pos2Value in AfterCollect; changing the
        /// lists later does not update them.
        /// </summary>
        public Vector3 m_Pos = Vector3.Zero;
        public Vector3 m_Pos2 = Vector3.Zero;
        /// <summary>
        /// Always c_MaxAiParamNum slots; AfterCollect replaces the array on each load, and unused
        /// slots stay null.
        /// </summary>
        public string[] m_AiParam = new string[c_MaxAiParamNum];
        public const int c_MaxAiParamNum = 8;

        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_Id = DBCUtil.ExtractNumeric<int>(node, "Id", 0);
            m_LinkId = DBCUtil.ExtractNumeric<int>(node, "LinkId", 0);
            m_CampId = DBCUtil.ExtractNumeric<int>(node, "CampId", 0);
            m_PosValue = DBCUtil.ExtractNumericList<float>(node, "Pos", null);
            m_Pos2Value = DBCUtil.ExtractNumericList<float>(node, "Pos2", null);
            m_RotAngle = DBCUtil.ExtractNumeric<float>(node, "RotAngle", 0f);
            m_AiLogic = DBCUtil.ExtractNumeric<int>(node, "AiLogic", 0);
            m_AiParamValue = DBCUtil.ExtractStringList(node, "AiParam", null);
            // The default passed is true, the same as the field initializer and the binary path.
            m_IsEnable = DBCUtil.ExtractBool(node, "IsEnable", true);
            m_IdleAnims = DBCUtil.ExtractStringList(node, "IdleAnims", null);
            AfterCollect();
            // Always returns true, so DataDictionaryMgr2 rejects these rows only for a duplicate
            // id.
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // The record is copied out of the table's raw bytes first; each Extract call then
            // turns one of its ints back into a value using the same table.
            Data_UnitRecord record = GetRecord(table, index);
            m_Id = DBCUtil.ExtractInt(table, record.IdValue, 0);
            m_LinkId = DBCUtil.ExtractInt(table, record.LinkIdValue, 0);
            m_CampId = DBCUtil.ExtractInt(table, record.CampIdValue, 0);
            m_PosValue = DBCUtil.ExtractFloatList(table, record.PosValueValue, null);
            m_Pos2Value = DBCUtil.ExtractFloatList(table, record.Pos2ValueValue, null);
            m_RotAngle = DBCUtil.ExtractFloat(table, record.RotAngleValue, 0f);
            m_AiLogic = DBCUtil.ExtractInt(table, record.AiLogicValue, 0);
            m_AiParamValue = DBCUtil.ExtractStringList(table, record.AiParamValueValue, null);
            m_IsEnable = DBCUtil.ExtractBool(table, record.IsEnableValue, true);
            m_IdleAnims = DBCUtil.ExtractStringList(table, record.IdleAnimsValue, null);
            AfterCollect();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            Data_UnitRecord record = new Data_UnitRecord();
            record.IdValue = DBCUtil.SetValue(table, m_Id, 0);
            record.LinkIdValue = DBCUtil.SetValue(table, m_LinkId, 0);
            record.CampIdValue = DBCUtil.SetValue(table, m_CampId, 0);
            record.PosValueValue = DBCUtil.SetValue(table, m_PosValue, (float[])null);
            record.Pos2ValueValue = DBCUtil.SetValue(table, m_Pos2Value, (float[])null);
            record.RotAngleValue = DBCUtil.SetValue(table, m_RotAngle, 0f);
            record.AiLogicValue = DBCUtil.SetValue(table, m_AiLogic, 0);
            record.AiParamValueValue = DBCUtil.SetValue(table, m_AiParamValue, (string[])null);
            record.IsEnableValue = DBCUtil.SetValue(table, m_IsEnable, true);
            record.IdleAnimsValue = DBCUtil.SetValue(table, m_IdleAnims, (string[])null);
            // The position of these bytes in table.Records is the index later passed to
            // CollectDataFromBinary.
            table.Records.Add(GetBytes(record));
        }

        public int GetId()
        {
            return m_Id;
        }

        private void AfterCollect()
        {
            m_Pos = ToVector3(m_PosValue);
            m_Pos2 = ToVector3(m_Pos2Value);
            m_AiParam = new string[c_MaxAiParamNum];
            if (null != m_AiParamValue)
            {
                // Copies at most eight entries: a list of 3 fills slots 0 to 2 and leaves 3 to 7
                // null, while a list of 10 drops the last two.
                for (int i = 0; i < m_AiParamValue.Count && i < c_MaxAiParamNum; ++i)
                {
                    m_AiParam[i] = m_AiParamValue[i];
                }
            }
        }

        /// <summary>
        /// "x,y,z"；少于三个数时缺的为 0
        /// </summary>
        private static Vector3 ToVector3(List<float> vals)
        {
            if (null == vals)
            {
                return Vector3.Zero;
            }
            // Example: [1, 2] gives (1, 2, 0), and an empty list gives the zero vector.
            return new Vector3(vals.Count > 0 ? vals[0] : 0, vals.Count > 1 ? vals[1] : 0, vals.Count > 2 ? vals[2] : 0);
        }

        /// <summary>
        /// 二进制记录：每个字段是 DBCUtil.SetValue 的返回值，须与 AddToBinary 一致。
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Data_UnitRecord
        {
            /// <summary>
            /// Sequential layout fixes the field order in memory, so declaration order is the
            /// binary format; reordering or inserting fields breaks reading of existing records.
            /// </summary>
            internal int IdValue;
            internal int LinkIdValue;
            internal int CampIdValue;
            internal int PosValueValue;
            internal int Pos2ValueValue;
            internal int RotAngleValue;
            internal int AiLogicValue;
            internal int AiParamValueValue;
            internal int IsEnableValue;
            internal int IdleAnimsValue;
        }

        private static unsafe Data_UnitRecord GetRecord(BinaryTable table, int index)
        {
            byte[] bytes = table.Records[index];
            // Pinning lets the array's first bytes be read directly as one record; the array must
            // be at least as long as the struct.
            fixed (byte* p = bytes)
            {
                return *(Data_UnitRecord*)p;
            }
        }

        private static unsafe byte[] GetBytes(Data_UnitRecord record)
        {
            // Ten ints make the buffer 40 bytes, the size GetRecord reads back.
            byte[] bytes = new byte[sizeof(Data_UnitRecord)];
            fixed (byte* p = bytes)
            {
                *(Data_UnitRecord*)p = record;
            }
            return bytes;
        }
    }
}
