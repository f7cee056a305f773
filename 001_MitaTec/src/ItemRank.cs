/// <summary>
/// Item quality (ItemConfig.m_PropertyRank), the same numbers as TalentMaterailQuality.
/// </summary>
public enum ItemRank
{
    RankGrey = 1,
    RankGreen = 2,
    RankBlue = 3,
    RankPurple = 4,
    RankPink = 5,
    RankOrange = 6,
    RankYello = 7,
}
