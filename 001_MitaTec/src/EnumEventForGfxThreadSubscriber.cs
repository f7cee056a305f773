/// <summary>
/// 表现层发给逻辑层（PublishLogicEvent）的事件名
/// </summary>
public static class EnumEventForGfxThreadSubscriber
{
    /// <summary>
    /// Sale-house requests sent from the display side to the logic side; the logic handler matches
    /// these strings exactly.
    /// </summary>
    public const string ge_salebuy_request_self_sell = "ge_salebuy_request_self_sell";
    public const string ge_salebuy_request_unshelve = "ge_salebuy_request_unshelve";
    public const string ge_salebuy_request_receive = "ge_salebuy_request_receive";
}
