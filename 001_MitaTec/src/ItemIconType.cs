/// <summary>
/// Where an item icon is shown; DFMItemIconUtils.SetItemInfo lays the icon out by it.
/// </summary>
public enum ItemIconType
{
    Common_t,
    Common_t_1,
    Common_t_2,
    Common_t_3,
    Common_t_4,
    Equip_slot,
    Equip_List,
    Equip_Property,
    Item_Property,
    Item_Source,
    Lottery_Item,
    LuckDraw_t,
    Store_item,
    FightInfo_slot,
    Talent_card,
}
