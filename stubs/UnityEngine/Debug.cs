// Stand-in for the Unity engine (UnityEngine.Debug): log lines go to the console.
using System;

namespace UnityEngine
{
    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4,
    }

    public sealed partial class Debug
    {
        // Every line logged, for a listener (Application.RegisterLogCallback) or a test.
        public static event Action<string, string, LogType> LogWritten;

        /// <summary>
        /// Fixed at true here; Unity gives false in a non-development player build.
        /// </summary>
        public static bool isDebugBuild
        {
            get { return true; }
        }

        private static void Write(LogType type, string text, string stack)
        {
            string prefix = type == LogType.Log ? "" : "[" + type + "] ";
            if (type == LogType.Log)
                Console.Out.WriteLine(prefix + text);
            else
                Console.Error.WriteLine(prefix + text);
            Action<string, string, LogType> h = LogWritten;
            if (h != null)
                h(text, stack ?? string.Empty, type);
            Application.RaiseLog(text, stack ?? string.Empty, type);
        }

        private static string Text(object message)
        {
            return message == null ? "Null" : message.ToString();
        }

        public static void Log(object message)
        {
            Write(LogType.Log, Text(message), null);
        }

        /// <summary>
        /// Context is ignored here and in the other overloads; Unity uses it to highlight the
        /// object from the Editor console entry.
        /// </summary>
        public static void Log(object message, Object context)
        {
            Write(LogType.Log, Text(message), null);
        }

        public static void LogFormat(string format, params object[] args)
        {
            Write(LogType.Log, string.Format(format, args), null);
        }

        public static void LogWarning(object message)
        {
            Write(LogType.Warning, Text(message), null);
        }

        public static void LogWarning(object message, Object context)
        {
            Write(LogType.Warning, Text(message), null);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Write(LogType.Warning, string.Format(format, args), null);
        }

        public static void LogError(object message)
        {
            Write(LogType.Error, Text(message), null);
        }

        public static void LogError(object message, Object context)
        {
            Write(LogType.Error, Text(message), null);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Write(LogType.Error, string.Format(format, args), null);
        }

        public static void LogException(Exception exception)
        {
            Write(LogType.Exception, exception.ToString(), exception.StackTrace);
        }

        public static void LogException(Exception exception, Object context)
        {
            LogException(exception);
        }

        public static void Assert(bool condition)
        {
            if (!condition)
                Write(LogType.Assert, "Assertion failed", null);
        }

        public static void Assert(bool condition, object message)
        {
            if (!condition)
                Write(LogType.Assert, Text(message), null);
        }

        /// <summary>
        /// These draw calls and Break do nothing here; Unity draws the lines in the Scene view and
        /// Break pauses the Editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }

        public static void Break()
        {
        }
    }
}
