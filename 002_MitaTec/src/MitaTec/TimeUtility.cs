/*
 * Every clock here reads one Stopwatch, started when the class is first used. The lobby clock adds
 * the local time elapsed since SetLobbyTime to the server time given there. The round-trip and
 * last-response fields are plain public statics written elsewhere. The two "from last response"
 * methods subtract them from GetLocalMilliseconds, so they expect those fields to hold readings of
 * that same clock. DateTime values convert to Unix seconds, and config strings parse to dates.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace MitaTec
{
    /// <summary>
    /// 时间工具：本地时钟（毫秒/微秒）、大厅服务器时钟、往返时间均值、表现层时间与帧率。
    /// </summary>
    public static class TimeUtility
    {
        /// <summary>
        /// 配置表里的时间字符串
        /// </summary>
        public static class ConfigTable
        {
            public static DateTime String2DateTime(string str)
            {
                DateTime time;
                // Parsing uses the invariant culture, so the result does not depend on the
                // machine's locale. Null, empty or unparsable text yields DateTime.MinValue.
                if (!string.IsNullOrEmpty(str) && DateTime.TryParse(str, CultureInfo.InvariantCulture, DateTimeStyles.None, out time)) {
                    return time;
                }
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// 时间同步消息的间隔（毫秒）
        /// </summary>
        public const long TimeCounterInterval = 10000;

        /// <summary>
        /// 房间服务器与大厅服务器的往返时间均值与最后回应时间（毫秒，本地时钟）
        /// </summary>
        public static long AverageRoundtripTime = 0;
        public static long LastResponseTime = 0;
        public static long LobbyAverageRoundtripTime = 0;
        public static long LobbyLastResponseTime = 0;

        /// <summary>
        /// 表现层的时间（秒）与帧率，由表现层每帧写入
        /// </summary>
        public static float GfxTime = 0;
        public static float GfxFps = 0;
        public static float GfxAvgFps = 0;

        public static long GetLocalMilliseconds()
        {
            // Ticks are multiplied before dividing so that sub-millisecond precision is not lost.
            // For example, with a Frequency of 10,000,000, 25,000,000 ticks give 2,500 ms.
            return s_Watch.ElapsedTicks * 1000 / Stopwatch.Frequency;
        }

        public static long GetElapsedTimeUs()
        {
            return s_Watch.ElapsedTicks * 1000000 / Stopwatch.Frequency;
        }

        public static long GetMillisecondsFromLastResponse()
        {
            return GetLocalMilliseconds() - LastResponseTime;
        }

        public static long LobbyGetMillisecondsFromLastResponse()
        {
            return GetLocalMilliseconds() - LobbyLastResponseTime;
        }

        /// <summary>
        /// 记下大厅服务器的当前时间；之后GetLocalLobbyTime按本地时钟推进。
        /// </summary>
        public static void SetLobbyTime(DateTime serverTime)
        {
            s_LobbyTime = serverTime;
            s_LobbyTimeSetAt = GetLocalMilliseconds();
            s_LobbyTimeSet = true;
        }

        /// <summary>
        /// 大厅服务器的当前时间；未同步过时用本机时间。
        /// </summary>
        public static DateTime GetLocalLobbyTime()
        {
            if (!s_LobbyTimeSet) {
                return DateTime.Now;
            }
            // The lobby time advances with the local clock. If it was set to 12:00:00 at local
            // 5,000 ms, a read at 7,500 ms returns 12:00:02.5.
            return s_LobbyTime.AddMilliseconds(GetLocalMilliseconds() - s_LobbyTimeSetAt);
        }

        /// <summary>
        /// 当前时间戳（自1970-01-01 UTC起的秒数）
        /// </summary>
        public static double CurTimestamp
        {
            get { return DateTimeToStamp(DateTime.Now); }
        }

        public static double DateTimeToStamp(DateTime time)
        {
            // ToUniversalTime treats Local and Unspecified kinds as local time before the UTC
            // epoch is subtracted.
            return (time.ToUniversalTime() - s_Epoch).TotalSeconds;
        }

        private static Stopwatch s_Watch = Stopwatch.StartNew();
        private static readonly DateTime s_Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static DateTime s_LobbyTime;
        private static long s_LobbyTimeSetAt = 0;
        private static bool s_LobbyTimeSet = false;
    }
}
