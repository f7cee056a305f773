/// <summary>
/// ItemConfig.m_Profession: 0 lets every hero wear the item, any other value is the one hero id
/// that may.
/// </summary>
public enum EnumProfession
{
    EP_Profession_Null = 0,
}
