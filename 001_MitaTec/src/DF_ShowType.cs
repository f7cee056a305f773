/// <summary>
/// What the card display shows: values of ItemConfig.m_ShowType, compared with it directly.
/// </summary>
public static class DF_ShowType
{
    public const int T_TalentCard = (int)MitaTec.ItemShowType.kTalentCard;
    public const int T_PartnerSoulCard = (int)MitaTec.ItemShowType.kPartnerMaterial;
}
