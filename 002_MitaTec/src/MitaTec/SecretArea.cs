/*
 * Describes one secret area row: its fight count, a start and an end time each split into hour,
 * minute, second and millisecond, a VIP level, a scene and two award lists. The row can be filled
 * from either of two sources. CollectDataFromDBC reads named columns of a DBC text row.
 * CollectDataFromBinary and AddToBinary read and write a fixed record of fifteen ints through the
 * private AreaRecord struct. BIndex and BStruct copy that struct to and from a record's raw bytes,
 * so the field order of AreaRecord defines the binary record.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace MitaTec
{
    /// <summary>
    /// Marked unsafe because BIndex and BStruct use pointers and sizeof on AreaRecord; GetId
    /// returns Id to IData2 callers.
    /// </summary>
    public unsafe sealed class SecretArea : IData2
    {
        public int Id; //秘境ID（序列号）
        public int m_FightNum;   //战斗个数
        public int m_StartHour; //开始时间
        public int m_StartMinute;
        public int m_StartSecond;
        public int m_StartMillisecond;
        public int m_EndHour; //结束时间
        public int m_EndMinute;
        public int m_EndSecond;
        public int m_EndMillisecond;
        public int m_Vip;//开始VIp等级
        public int m_SceneId;//战斗场景ID
        /// <summary>
        /// Holds whatever DBCUtil.ExtractNumericList or ExtractIntList returns, since no default is
        /// passed for the lists, unlike the scalar fields, which pass 0.
        /// </summary>
        public List<int> m_Awards; // 战斗胜利奖励
        public List<int> m_ShowUIAwards; // 通过后显示的奖励
        public int m_AwardsItemType;


        public bool CollectDataFromDBC(DBC_Row node)
        {
            // Column names differ from field names and mix prefixes; for example, m_StartMinute
            // comes from C_StartMin and m_SceneId from i_SceneId. Each string must match the table
            // header exactly, and every numeric column passes 0 as its default.
            Id = DBCUtil.ExtractNumeric<int>(node, "C_id", 0);
            m_FightNum = DBCUtil.ExtractNumeric<int>(node, "C_FightNum", 0);
            m_StartHour = DBCUtil.ExtractNumeric<int>(node, "C_StartHour", 0);
            m_StartMinute = DBCUtil.ExtractNumeric<int>(node, "C_StartMin", 0);
            m_StartSecond = DBCUtil.ExtractNumeric<int>(node, "C_StartSec", 0);
            m_StartMillisecond = DBCUtil.ExtractNumeric<int>(node, "C_StartMSec", 0);
            m_EndHour = DBCUtil.ExtractNumeric<int>(node, "C_EndHour", 0);
            m_EndMinute = DBCUtil.ExtractNumeric<int>(node, "C_EndMin", 0);
            m_EndSecond = DBCUtil.ExtractNumeric<int>(node, "C_EndSec", 0);
            m_EndMillisecond = DBCUtil.ExtractNumeric<int>(node, "C_EndMSec", 0);
            m_Vip = DBCUtil.ExtractNumeric<int>(node, "C_Vip", 0);
            m_SceneId = DBCUtil.ExtractNumeric<int>(node, "i_SceneId", 0);
            m_Awards = DBCUtil.ExtractNumericList<int>(node, "c_Awards");
            m_ShowUIAwards = DBCUtil.ExtractNumericList<int>(node, "c_ShowAwards");
            m_AwardsItemType = DBCUtil.ExtractNumeric<int>(node, "c_AwardsItemType", 0);

            return true;
        }

        //-----------------------------------------------------------------------------------------
        [StructLayout(LayoutKind.Sequential)]
        private struct AreaRecord
        {
            /// <summary>
            /// Every field is an int, so with sequential layout a record is 15 × 4 = 60 bytes. Each
            /// field holds what DBCUtil.SetValue returned for the matching SecretArea field,
            /// including the two award lists.
            /// </summary>
            internal int Id12;
            internal int FightNum;   //战斗个数
            internal int StartHour; //开始时间
            internal int StartMinute;
            internal int StartSecond;
            internal int StartMillisecond;
            internal int EndHour; //结束时间
            internal int EndMinute;
            internal int EndSecond;
            internal int EndMillisecond;
            internal int Vip;//开始VIp等级
            internal int SceneId;//战斗场景ID
            internal int Awards; // 战斗胜利奖励
            internal int ShowUIAwards; // 前端显示奖励
            internal int AwardsItemType; // 发放物品类型
        };

        //-----------------------------------------------------------------------------------------
        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            // Reinterprets record number index as an AreaRecord, then hands each stored int back
            // to DBCUtil to recover the real value.
            AreaRecord a = BIndex(table, index);
            Id = DBCUtil.ExtractInt(table, a.Id12, 0);
            m_FightNum = DBCUtil.ExtractInt(table, a.FightNum, 0);
            m_StartHour = DBCUtil.ExtractInt(table, a.StartHour, 0);
            m_StartMinute = DBCUtil.ExtractInt(table, a.StartMinute, 0);
            m_StartSecond = DBCUtil.ExtractInt(table, a.StartSecond, 0);
            m_StartMillisecond = DBCUtil.ExtractInt(table, a.StartMillisecond, 0);
            m_EndHour = DBCUtil.ExtractInt(table, a.EndHour, 0);
            m_EndMinute = DBCUtil.ExtractInt(table, a.EndMinute, 0);
            m_EndSecond = DBCUtil.ExtractInt(table, a.EndSecond, 0);
            m_EndMillisecond = DBCUtil.ExtractInt(table, a.EndMillisecond, 0);
            m_Vip = DBCUtil.ExtractInt(table, a.Vip, 0);
            m_SceneId = DBCUtil.ExtractInt(table, a.SceneId, 0);
            // Lists are recovered through ExtractIntList with no default, matching the null
            // default passed when AddToBinary wrote them.
            m_Awards = DBCUtil.ExtractIntList(table, a.Awards);
            m_ShowUIAwards = DBCUtil.ExtractIntList(table, a.ShowUIAwards);
            m_AwardsItemType = DBCUtil.ExtractInt(table, a.AwardsItemType, 0);
            return true;
        }

        //-----------------------------------------------------------------------------------------
        public void AddToBinary(BinaryTable table)
        {
            // Assignments here and in CollectDataFromBinary must stay paired with the AreaRecord
            // layout. Adding or reordering a struct field changes sizeof(AreaRecord) or shifts
            // every later value, so binary records written with the old layout would no longer map
            // onto the struct.
            AreaRecord index = new AreaRecord();
            index.Id12 = DBCUtil.SetValue(table, Id, 0);
            index.FightNum = DBCUtil.SetValue(table, m_FightNum, 0);
            index.StartHour = DBCUtil.SetValue(table, m_StartHour, 0);
            index.StartMinute = DBCUtil.SetValue(table, m_StartMinute, 0);
            index.StartSecond = DBCUtil.SetValue(table, m_StartSecond, 0);
            index.StartMillisecond = DBCUtil.SetValue(table, m_StartMillisecond, 0);
            index.EndHour = DBCUtil.SetValue(table, m_EndHour, 0);
            index.EndMinute = DBCUtil.SetValue(table, m_EndMinute, 0);
            index.EndSecond = DBCUtil.SetValue(table, m_EndSecond, 0);
            index.EndMillisecond = DBCUtil.SetValue(table, m_EndMillisecond, 0);
            index.Vip = DBCUtil.SetValue(table, m_Vip, 0);
            index.SceneId = DBCUtil.SetValue(table, m_SceneId, 0);
            index.Awards = DBCUtil.SetValue(table, m_Awards, null);
            index.ShowUIAwards = DBCUtil.SetValue(table, m_ShowUIAwards, null);
            index.AwardsItemType = DBCUtil.SetValue(table, m_AwardsItemType, 0);
            // Each AddToBinary call appends one 60-byte entry to the end of table.Records.
            byte[] buffer = BStruct(index);
            table.Records.Add(buffer);
        }

        //-----------------------------------------------------------------------------------------
        public int GetId()
        {
            return Id;
        }

        //-----------------------------------------------------------------------------------------
        private AreaRecord BIndex(BinaryTable a, int b)
        {
            // Pins the record's byte array so the garbage collector cannot move it while its start
            // is read as an AreaRecord. The struct is returned by value, so nothing still points
            // into the array after the fixed block exits.
            byte[] c = a.Records[b];
            fixed (byte* d = c)
            {
                AreaRecord* e = (AreaRecord*)d;
                return *e;
            }
        }
        private static byte[] BStruct(AreaRecord index)
        {
            // Allocates exactly sizeof(AreaRecord) bytes and writes the struct over them through a
            // pinned pointer, the inverse of BIndex.
            byte[] a = new byte[sizeof(AreaRecord)];
            fixed (byte* b = a)
            {
                AreaRecord* c = (AreaRecord*)b;
                *c = index;
            }
            return a;
        }

    };
}
