namespace MitaTec
{
    /// <summary>
    /// Preset slot a skill is placed in (SkillInfo.Postions.Presets); crosses the wire as an int.
    /// </summary>
    public enum SlotPosition
    {
        SP_None = 0,
        SP_A,
        SP_B,
        SP_C,
        SP_D,
        SP_E,
        kSkillA = SP_A,
        kSkillB = SP_B,
        kSkillC = SP_C,
        kSkillD = SP_D,
        kBlock = SP_E,
    }
}
