/// <summary>
/// 装备槽的类型
/// </summary>
public enum UIParternSlotType
{
    /// <summary>
    /// None is 0; storage and setting slots are 1 and 2.
    /// </summary>
    None=0,
    StorageSlot,//仓库格子
    SettingSlot,//装备格子
}
