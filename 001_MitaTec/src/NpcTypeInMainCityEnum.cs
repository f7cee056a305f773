/// <summary>
/// 主城Npc类型
/// </summary>
public enum NpcTypeInMainCityEnum
{
    /// <summary>
    /// Only member, value 0, so every default value reads as T_OpenShop.
    /// </summary>
    T_OpenShop = 0,
}
