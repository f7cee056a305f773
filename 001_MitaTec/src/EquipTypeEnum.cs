/// <summary>
/// Bag filter of the sale panel.
/// </summary>
public enum EquipTypeEnum
{
    EQUIP_ALL,
    GEM,
}
