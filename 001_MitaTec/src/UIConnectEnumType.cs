// 重连的类型
public enum UIConnectEnumType
{
    /// <summary>
    /// None is 0 and TYPE_Default is 1, so the default isn't TYPE_Default.
    /// </summary>
    None,
    TYPE_Default,               // 默认重连
    TYPE_Reconnect,                  // 服务端重连
    TYPE_NetConnet,              // 联网错误
    TYPE_Disconncet,             // 断开连接
    TYPE_ReliveConnect,                 // 复活重连
}
