namespace MitaTec
{
    /// <summary>
    /// DFProfiler的控制台输出：已格式化的一行
    /// </summary>
    public delegate void EventOutput2(string msg);
}
