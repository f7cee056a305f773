/// <summary>
/// 表现层事件通道（EventForGfx）上的事件名
/// </summary>
public static class EnumEventForGfxThreadPublisher
{
    /// <summary>
    /// Names published on the EventForGfx channel; each subscriber must use exactly the same
    /// string.
    /// </summary>
    public const string bag_slot_click_item = "bag_slot_click_item";
    public const string ge_salebuy_self_sell_back = "ge_salebuy_self_sell_back";
    public const string ge_bg_add_item = "ge_bg_add_item";
}
