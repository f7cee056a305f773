/*
 * Holds one talent dungeon row: three counts and three time-of-day strings that are parsed into
 * SimpleTime values. Both CollectDataFromDBC and CollectDataFromBinary end by calling
 * ResolveToInt, so QueryCountResetTime, StartTime and EndTime hold parsed values only after one of
 * them has run. AddToBinary stores the strings, not the parsed values, which are rebuilt on each
 * load. IsTimeBegin checks the local clock against a start and end time of day, including windows
 * that cross midnight, and IsInDungeonTime applies it to this row.
 */
using System;
using System.Runtime.InteropServices;

namespace MitaTec
{
    public sealed class TalentDungeonConfig : IData2
    {
        
        public int Id;
        public int QueryMaxCount;
        public int BattleTime;
        public int BattleCount;
        public string m_ResetTime;
        public string m_StartTime;
        public string m_EndTime;

        // 解析后的时间
        public SimpleTime QueryCountResetTime;
        public SimpleTime StartTime;
        public SimpleTime EndTime;
        
        /// <summary>
        /// QueryMaxCount, BattleTime and BattleCount pass 1 as their default, and the binary reader
        /// and writer use the same 1 for these three fields.
        /// </summary>
        public bool CollectDataFromDBC(DBC_Row node)
        {
            Id = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(56980), 0);
            QueryMaxCount = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(65766), 1);
            BattleTime = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(65796), 1);
            BattleCount = DBCUtil.ExtractNumeric<int>(node, StringTable.Strings.Get(65820), 1);
            m_ResetTime = DBCUtil.ExtractString(node, StringTable.Strings.Get(65846), "");
            m_StartTime = DBCUtil.ExtractString(node, StringTable.Strings.Get(65868), "");
            m_EndTime = DBCUtil.ExtractString(node, StringTable.Strings.Get(65890), "");

            ResolveToInt();

            return true;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct TalentDungeonRecord
        {
            internal int Id13;
            internal int QueryMaxCount2;
            internal int BattleTime2;
            internal int BattleCount2;
            internal int ResetTime;
            internal int StartTime3;
            internal int EndTime3;
        }

        public unsafe bool CollectDataFromBinary(BinaryTable table, int index)
        {
            TalentDungeonRecord tmpData = ReadRecord(table, index);
            Id = DBCUtil.ExtractInt(table, tmpData.Id13);
            QueryMaxCount = DBCUtil.ExtractInt(table, tmpData.QueryMaxCount2, 1);
            BattleTime = DBCUtil.ExtractInt(table, tmpData.BattleTime2, 1);
            BattleCount = DBCUtil.ExtractInt(table, tmpData.BattleCount2, 1);
            m_ResetTime = DBCUtil.ExtractString(table, tmpData.ResetTime);
            m_StartTime = DBCUtil.ExtractString(table, tmpData.StartTime3);
            m_EndTime = DBCUtil.ExtractString(table, tmpData.EndTime3);

            // Parsing has to come after the string reads, because ResolveToInt reads m_ResetTime,
            // m_StartTime and m_EndTime.
            ResolveToInt();
            return true;
        }

        public unsafe void AddToBinary(BinaryTable table)
        {
            TalentDungeonRecord tmpData = new TalentDungeonRecord();
            tmpData.Id13 = DBCUtil.SetValue(table, Id, 0);
            tmpData.QueryMaxCount2 = DBCUtil.SetValue(table, QueryMaxCount, 1);
            tmpData.BattleTime2 = DBCUtil.SetValue(table, BattleTime, 1);
            tmpData.BattleCount2 = DBCUtil.SetValue(table, BattleCount, 1);
            tmpData.ResetTime = DBCUtil.SetValue(table, m_ResetTime, "");
            tmpData.StartTime3 = DBCUtil.SetValue(table, m_StartTime, "");
            tmpData.EndTime3 = DBCUtil.SetValue(table, m_EndTime, "");
            byte[] buf = WriteRecord(tmpData);
            table.Records.Add(buf);
        }

        public int GetId()
        {
            return Id;
        }


        private unsafe TalentDungeonRecord ReadRecord(BinaryTable table, int index)
        {
            byte[] buf = table.Records[index];
            fixed (byte* ptr = buf)
            {
                return *(TalentDungeonRecord*)ptr;
            }
        }

        /// <summary>
        /// A record is seven int slots, 28 bytes, copied from the struct into a fresh array.
        /// </summary>
        private static unsafe byte[] WriteRecord(TalentDungeonRecord record)
        {
            byte[] buf = new byte[sizeof(TalentDungeonRecord)];
            fixed (byte* ptr = buf)
            {
                TalentDungeonRecord* pData = (TalentDungeonRecord*)ptr;
                *pData = record;
            }
            return buf;
        }

        /// <summary>
        /// 是不是在给定的时间段内
        /// </summary>
        public static bool IsTimeBegin(SimpleTime starttime, SimpleTime endtime)
        {
            DateTime nowtime = DateTime.Now; //当前系统时间
            DateTime today = DateTime.Today;
            DateTime presettime = today.AddHours(starttime.Hour);
            presettime = presettime.AddMinutes(starttime.Minutes);
            if (nowtime < presettime)
            {
                // A window that opened yesterday and crosses midnight may still be open now.
                DateTime todayend = today.AddHours(endtime.Hour).AddMinutes(endtime.Minutes);
                return todayend < presettime && nowtime <= todayend;
            }
            DateTime today2 = DateTime.Today;
            // An end earlier than the start means the window closes tomorrow. With start 22:00 and
            // end 02:00, at 23:00 the end moves to 02:00 the next day, so the result is true. When
            // start equals end, the end stays on the same day, so the window is true only at that
            // exact instant.
            DateTime presettime2 = today2.AddHours(endtime.Hour);
            presettime2 = presettime2.AddMinutes(endtime.Minutes);
            if (presettime2 < presettime) presettime2 = presettime2.AddDays(1);//明天
            if (nowtime > presettime2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是不是在比试的开始时间到结束时间内
        /// </summary>
        public bool IsInDungeonTime()
        {
            return IsTimeBegin(StartTime, EndTime);
        }

        /// <summary>
        /// ArenaBaseConfig.ConvertToSimpleTime turns each string into a SimpleTime whose Hour and
        /// Minutes IsTimeBegin reads. How an empty string is handled is decided inside
        /// ConvertToSimpleTime.
        /// </summary>
        private void ResolveToInt()
        {
            QueryCountResetTime = ArenaBaseConfig.ConvertToSimpleTime(m_ResetTime);
            StartTime = ArenaBaseConfig.ConvertToSimpleTime(m_StartTime);
            EndTime = ArenaBaseConfig.ConvertToSimpleTime(m_EndTime);
        }
    }
}
