/// <summary>
/// 装备升级窗口的槽的类型
/// </summary>
internal enum UIEquipmentDevSlotType
{
    /// <summary>
    /// TYPE_None is 0, so an unset field of this enum holds this value.
    /// </summary>
    TYPE_None = 0,
    TYPE_LevelUp,
    TYPE_StarLift,
    TYPE_Strengthen,
    TYPE_Magic,
    TYPE_Refine,
}
