/// <summary>
/// 英雄详细信息界面,按钮类型
/// </summary>
public enum UIPartnerInfoTypeEnum
{
    /// <summary>
    /// Biography is 0 and is the default button type.
    /// </summary>
    Biography,   //生平
    Strengthen,  //强化
    SkillLift,   //技能提升
}
public enum UIPartnerItemStyle
{
    PartnerPlayed,
    PartnerFrag,
}
