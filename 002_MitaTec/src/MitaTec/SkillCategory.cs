namespace MitaTec
{
    /// <summary>
    /// Skill slots of a hero; the UI's SKILL_*/DEFENCE names and the gunner form's buttons are the same slots.
    /// </summary>
    public enum SkillCategory
    {
        kNone = 0,
        kAttack,
        kSkillA,
        kSkillB,
        kSkillC,
        kSkillD,
        kSkillE,
        kSkill4,
        kBlock,
        kExtraAttack,
        gunner_switch,
        gunner_move,
        gunner_rush,
        gunner_guard,
        gunner_shotgunb,
        mecha_switch,
        kMaxNum,
        SKILL_NONE = kNone,
        SKILL_A = kSkillA,
        SKILL_B = kSkillB,
        SKILL_C = kSkillC,
        SKILL_D = kSkillD,
        DEFENCE = kBlock,
    }
}
