/// <summary>
/// 事件的组名
/// </summary>
public static class EnumGfxEventGroup
{
    /// <summary>
    /// Group name passed with an event name when publishing or subscribing.
    /// </summary>
    public const string EGEG_SALEBUY = "salebuy";
    public const string EGEG_BAG = "bag";
}
