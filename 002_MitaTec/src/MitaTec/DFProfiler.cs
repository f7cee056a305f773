/*
 * Times named sections of code with one stopwatch per name, kept in a static dictionary shared by
 * every caller. Start creates or reuses the entry for a name and begins timing. Stop ends the
 * timing, reports the elapsed milliseconds and removes the entry, so each Start needs a matching
 * Stop with the same name. Messages go through two delegates registered with RegisterOutput and
 * RegisterOutput2, and are dropped until those are registered. While m_isProfilerOn is false,
 * Start and Stop do nothing, and exceptions inside them are sent to LogSystem.Error instead of
 * being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace MitaTec
{
    /// <summary>
    /// Dash Fire多功能分析器
    /// 
    /// 用于分析逻辑的运行效率。可以随时中断，然后再次启动。
    /// </summary>
    public class DFProfiler
    {
        // 逻辑正式代码中输出日志的函数
        static EventOutput mLogHandler;
        /// <summary>
        /// Receives the preformatted report line built when a sample stops; mLogHandler instead
        /// receives every message as a template plus arguments.
        /// </summary>
        static EventOutput2 mConsole;

        // 性能分析器的开关
        static bool m_isProfilerOn = true;

        // 分析器的总和,各个名称分析器都会映射到这里
        //
        // [用Hash表提高查询速度]
        static Dictionary<string, ProfileSample> mProfilerDict = new Dictionary<string, ProfileSample>();

        // 注册一个专门用于输出分析器的数值的函数
        // [这样来解除分析器与逻辑运行时的相关性,可以使分析器代码剥离出引擎构架]
        public static void RegisterOutput(EventOutput handler)
        {
            // Replaces any handler registered before; passing null silences Output.
            mLogHandler = handler;
        }

        public static void RegisterOutput2(EventOutput2 handler)
        {
            mConsole = handler;
        }

        /// <summary>
        /// Start
        /// </summary>
        /// <param name="name"></param>
        public static void Start(string name)
        {
            try
            {
                if (m_isProfilerOn == false)
                {
                    return;
                }

                if (string.IsNullOrEmpty(name))
                {
                    DFProfiler.Output("#0 analyst name is not null!");
                    return;
                }

                ProfileSample profiler = null;

                // 如果已经含有这个容器
                if (mProfilerDict.ContainsKey(name) == true)
                {
                    // A stopped entry for this name is reused and restarted. A running entry
                    // counts as a repeated Start: it is reported and dropped without being
                    // restarted, so a later Stop for the name finds nothing and only reports it as
                    // finished.
                    profiler = mProfilerDict[name];

                    // 如果容器正在计时
                    if (profiler.IsRunning())
                    {
                        DFProfiler.Output("#1 {0} has already started!", profiler.Name);

                        // 移走容器
                        mProfilerDict.Remove(name);
                        return;
                    }
                }
                else
                {
                    profiler = new ProfileSample(name);
                    mProfilerDict.Add(name, profiler);
                }

                profiler.Begin();
            }
            catch (Exception e)
            {
                LogSystem.Error("#3 Analyst Start() error:{0} {1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Stop
        /// </summary>
        /// <param name="name"></param>
        public static void Stop(string name)
        {
            try
            {
                if (m_isProfilerOn == false)
                {
                    return;
                }

                string info;

                if (string.IsNullOrEmpty(name))
                {
                    info = string.Format("#4 analyst name is not null!");
                    Output(info);
                    return;
                }

                ProfileSample profiler = null;
                if (mProfilerDict.ContainsKey(name) == true)
                {
                    profiler = mProfilerDict[name];

                    // Only a running sample yields a reading. An entry that is present but idle is
                    // reported and removed, and an unknown name is only reported.
                    if (profiler.IsRunning())
                    {
                        profiler.End();
                        // Reports and removes the entry, so the next Start with this name begins a
                        // fresh sample.
                        RecordAnalysisInfoToFile(profiler);
                    }
                    else
                    {
                        DFProfiler.Output("#5 {0} has already finished!", profiler.Name);

                        mProfilerDict.Remove(name);
                        return;
                    }
                }
                else
                {
                    DFProfiler.Output("#5 {0} has already finished!", name);
                    return;
                }
            }
            catch (Exception e)
            {
                LogSystem.Error("#5 Analyst Stop() error:{0} {1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// 输出分析数据并移除容器
        /// </summary>
        /// <param name="akAnalyst"></param>
        private static void RecordAnalysisInfoToFile(ProfileSample akAnalyst)
        {
            try
            {
                // The same message goes to both outputs: once as template and arguments through
                // the log handler, and once already formatted for the console handler.
                DFProfiler.Output("#6 [{0}] has finished,deltaTime:{1}", akAnalyst.Name, akAnalyst.ElapsedMilliseconds);

                string info = string.Format("#6 [{0}] has finished,deltaTime:{1}", akAnalyst.Name, akAnalyst.ElapsedMilliseconds);
                Console(info);

                // Removing the entry here is what lets the next Start with this name create a
                // fresh sample.
                mProfilerDict.Remove(akAnalyst.Name);
            }
            catch (Exception e)
            {
                LogSystem.Error("#7 Analyst Finish() error:{0} {1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Formatting, if any, is left to the registered handler; with none registered the message
        /// is discarded.
        /// </summary>
        private static void Output(string a, params object[] args)
        {
            if (mLogHandler != null)
            {
                mLogHandler(a, args);
            }
        }

        private static void Console(string a)
        {
            if (mConsole != null)
            {
                mConsole(a);
            }
        }

        private class ProfileSample
        {
            internal string Name;

            internal double ElapsedMilliseconds;
            Stopwatch m_stopWatch;

            internal ProfileSample(string name)
            {
                Name = string.Empty;
                Name = name;
                ElapsedMilliseconds = 0d;
                m_stopWatch = new Stopwatch();
            }

            internal void Begin()
            {
                ElapsedMilliseconds = 0d;
                m_stopWatch.Start();
            }

            internal void End()
            {
                // The reading is taken before stopping, and Reset returns the stopwatch to zero so
                // a restart does not add earlier time.
                ElapsedMilliseconds = m_stopWatch.Elapsed.TotalMilliseconds;
                m_stopWatch.Stop();
                m_stopWatch.Reset();
            }

            internal bool IsRunning()
            {
                return m_stopWatch.IsRunning;
            }
        }
    }
}
