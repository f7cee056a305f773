/// <summary>
/// 物品的类型
/// </summary>
public enum UIItemType
{
    /// <summary>
    /// Common is 0, so items default to having no time limit.
    /// </summary>
    Common = 0,
    ForTime,//表示有时间限制的物品
}
