/// <summary>
/// 宝石Tips刷新类型
/// </summary>
public enum GemsTipsType
{
    /// <summary>
    /// T_None is 0, the value an unset tips type holds.
    /// </summary>
    T_None = 0,
    T_Equip,
    T_UnEquip,
}
