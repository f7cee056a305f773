// 文本类型
public enum LabelType
{
    /// 技能名
    SkillName = 0,
    /// 伤害
    Damage = 1,
    /// CD
    Cd = 2,
    /// 能量消耗
    EnergyCost = 3,
    /// 打击数
    HitCount = 4,
    /// 当前等级描述
    CurrentLevel = 5,
    /// 下一等级描述
    NextLevel = 6,
    /// 等级
    L = 7,
}
