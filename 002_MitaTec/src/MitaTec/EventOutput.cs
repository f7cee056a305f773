namespace MitaTec
{
    /// <summary>
    /// DFProfiler的输出：格式串与参数，由接收者格式化
    /// </summary>
    public delegate void EventOutput(string format, params object[] args);
}
