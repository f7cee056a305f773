/*
 * Numbers the talent attributes in declaration order, starting with kInvalid at zero, so a default
 * (zero) value falls on kInvalid rather than on a real attribute.
 */
namespace MitaTec
{
    /// <summary>
    /// Talent attribute ids; AttributeCreator maps each to its TalentAttribute class.
    /// </summary>
    public enum AttributeId
    {
        kInvalid = 0,
        /// <summary>
        /// Real ids run from 1 here up to 35 at kKillRefreshAllSkills. Inserting or reordering
        /// entries shifts every later value.
        /// </summary>
        kAutoAddRageByTime,
        kLifeTriggerSuperArmor,
        kHitRecoverEnergy,
        kHitRecoverLife,
        kHitAppendFireDamage,
        kHitCritical,
        kAddPBDamageRate,
        kAddPushBackTime,
        kAddRageSpeedUp,
        kAddRageSuperArmorTime,
        kAttackPercentDamage,
        kAvoidanceRate,
        kBreakSuperArmor,
        kDoubleRage,
        kGetupGainSuperArmor,
        kAddSpeedWithSuperArmor,
        kAddSuperArmorLifeRate,
        kAddAttackDamage,
        kAddAttackDamageRate,
        kAttackIgoreArmor,
        kAttackBurnEnergy,
        kHitReflectDamage,
        kRecoverPercentHp,
        kHitbackMakeSilence,
        kSkillChanceResetCd,
        kKillMakeInvincible,
        kRelieveControl,
        kKillAddDamage,
        kKillAddCritical,
        kHitAddDamageRate,
        kAddAllSkillDamageRate,
        kCutAllSkillCostRate,
        KCutAllSkillCDRate,
        kAddAllSkillLevel,
        kKillRefreshAllSkills,
        /// <summary>
        /// Equals 36, one past the last real id.
        /// </summary>
        kMaxNum,
    }
}
