/// <summary>
/// Item kinds the talent-card screens tell apart.
/// </summary>
public enum ItemType
{
    T_Item_TalentCard,
    T_Item_UpgradeTalentCard,
}
