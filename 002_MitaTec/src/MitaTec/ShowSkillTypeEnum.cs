namespace MitaTec
{
    /// <summary>
    /// 技能按钮的表现方式（SkillLogicData 的 ShowSkillType 列）
    /// </summary>
    public enum ShowSkillTypeEnum
    {
        Type_Normal = 0,
        Type_InputAgainNeedLoading = 1,
        Type_StayInMagic = 2,
        Type_InputAgainNoLocking = 3,
    }
}
