namespace MitaTec
{
    /// <summary>
    /// Kind of a talent card (ItemConfig.m_TalentType, 0 for none); the two screens name the same kinds two ways.
    /// </summary>
    public enum TalentType
    {
        TYPE_NONE = 0,
        TYPE_EXPLODE = 1,
        TYPE_HP = 2,
        TYPE_SKILL = 3,
        TYPE_ARMOR = 4,
        TYPE_CUILI = 5,
        TYPE_POISON = 6,
        TYPE_ATTACK = 7,
        TYPE_COMMON = 8,
        TalentType_Hp = TYPE_EXPLODE,
        TalentType_Defence = TYPE_HP,
        TalentType_Boss = TYPE_SKILL,
        TalentType_Group = TYPE_ARMOR,
        TalentType_God = TYPE_CUILI,
        TalentType_Sub = TYPE_POISON,
        TalentType_Max = TYPE_ATTACK,
        TalentType_Free = TYPE_COMMON,
    }
}
