using MitaTec;
public enum UIShowSkillType : byte
{
    /// <summary>
    /// Byte-backed with explicit values 0 to 2.
    /// </summary>
    Type_Common = 0,//普通技能
    Type_PreEnergy=1,//预能量技能
    Type_Continue=2,//连续技能
}
