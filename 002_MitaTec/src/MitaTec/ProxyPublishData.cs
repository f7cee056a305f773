/*
 * One instance per Publish, shared by all proxy handlers it reaches.
 */
namespace MitaTec
{
    /// <summary>
    /// 代理订阅者收到的一次发布：事件名、组名与参数。
    /// </summary>
    public sealed class ProxyPublishData
    {
        public string m_EventName;
        public string m_Group;
        public object[] m_Args;
    }
}
