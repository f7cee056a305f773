using System;

namespace MitaTec
{
	/// <summary>
	/// The log of both sides. Each line goes to OnOutput with its Log_Type; with no receiver set it goes
	/// to the console.
	/// </summary>
	public static class LogSystem
	{
		public static LogSystemOutputDelegation OnOutput;

		public static void Debug(string format, params object[] args)
		{
			Output(Log_Type.LT_Debug, format, args);
		}
		public static void Info(string format, params object[] args)
		{
			Output(Log_Type.LT_Info, format, args);
		}
		public static void Warn(string format, params object[] args)
		{
			Output(Log_Type.LT_Warn, format, args);
		}
		public static void Error(string format, params object[] args)
		{
			Output(Log_Type.LT_Error, format, args);
		}
		public static void Assert(bool check, string format, params object[] args)
		{
			if (!check) {
				Output(Log_Type.LT_Assert, format, args);
			}
		}

		private static void Output(Log_Type type, string format, object[] args)
		{
			string msg = format;
			if (args != null && args.Length > 0) {
				try {
					msg = string.Format(format, args);
				} catch (FormatException) {
					msg = format + " " + string.Join(",", args);
				}
			}
			if (null != OnOutput) {
				OnOutput(type, msg);
			} else {
				Console.WriteLine("[{0}] {1}", type, msg);
			}
		}
	}
}
