/*
 * Reads the shared TimeUtility microsecond clock. Start must run first on a thread, because the
 * first DoCheckPoint measures from it and End always measures from it, whatever checkpoints came
 * between.
 */
using System;

namespace MitaTec
{
    /// <summary>
    /// 一段代码的耗时采样（微秒）：Start开始，DoCheckPoint返回距上一个检查点的耗时，End返回距Start的总耗时。每个线程各有一份。
    /// </summary>
    public static class TimeSnapshot
    {
        public static void Start()
        {
            s_StartTime = TimeUtility.GetElapsedTimeUs();
            s_LastCheckPointTime = s_StartTime;
        }

        public static long DoCheckPoint()
        {
            long curTime = TimeUtility.GetElapsedTimeUs();
            long elapse = curTime - s_LastCheckPointTime;
            s_LastCheckPointTime = curTime;
            return elapse;
        }

        public static long End()
        {
            s_EndTime = TimeUtility.GetElapsedTimeUs();
            return s_EndTime - s_StartTime;
        }

        /// <summary>
        /// Each thread sees its own copies of these fields, which stay zero until that thread calls
        /// Start.
        /// </summary>
        [ThreadStatic]
        private static long s_StartTime;
        [ThreadStatic]
        private static long s_LastCheckPointTime;
        [ThreadStatic]
        private static long s_EndTime;
    }
}
