/// <summary>
/// 宝石Tips刷新类型
/// </summary>
public enum MagicTipsType
{
    /// <summary>
    /// Shares T_None and T_Equip values with GemsTipsType; the third differs.
    /// </summary>
    T_None = 0,
    T_Equip,
    T_Exchange,
}
