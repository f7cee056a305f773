/*
 * Thin static wrapper that passes each assertion unchanged to LogSystem.Assert.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层的断言：条件不成立时按格式写一条断言日志。
    /// </summary>
    public static class DebugHelper
    {
        public static void Assert(bool check, string format, params object[] args)
        {
            LogSystem.Assert(check, format, args);
        }
    }
}
