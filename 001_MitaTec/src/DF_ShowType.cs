/// <summary>
/// What the card display shows.
/// </summary>
public enum DF_ShowType
{
    T_TalentCard,
    T_PartnerSoulCard,
}
