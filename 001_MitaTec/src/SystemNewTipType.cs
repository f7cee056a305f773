
/// <summary>
/// Byte-sized keys for new-item tips across twenty-one systems, from equipment upgrade to the
/// recharge VIP panel.
/// </summary>
public enum SystemNewTipType : byte
{
    Equip_Upgrade,
    Equip_Tip,
    GodEquip,
    Xhun,
    Partner,
    Mail,
    Skill,
    Task,
    Award,
    Activity,
    pvp,
    EquipmentDevelop,
    Bag,
    Luck_Draw,
    Lottery_Frame,
    NextDayAward,
    Chouti,
    Friend,
    GrowthFund,
    RechargePanel,
    RechargeVipPanel,
}
