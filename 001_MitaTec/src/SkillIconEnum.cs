/*
 * Tabs of the compound screen, where T_max at 8 acts as the count. Also holds the equip and
 * unequip operations and an item id with amount pair for recharge.
 */
using MitaTec;
using UnityEngine;
public enum SuperCompoundTab
{
    T_Refine = 0,
    T_Magic,
    T_Gems,
    T_TalentCard,
    T_EquipChip,
    T_Equipment,
    T_Partner,
    T_other,
    T_max,
}

#region 宝石界面操作类型
public enum SuperCompoundOpT
{
    T_Equip = 0,
    T_UnEquip,
    // The names the talent-card drag and drop uses.
    Equip = T_Equip,
    UnEquip = T_UnEquip,
}

internal struct RechargeInfo
{
    public int itemID;
    public int num;
}
#endregion
