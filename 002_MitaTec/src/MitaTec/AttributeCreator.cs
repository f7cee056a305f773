/*
 * Maps each AttributeId to a factory that builds a fresh TalentAttribute subclass, behind one
 * shared instance. The constructor fills the map once, when the static field is initialized.
 * Create then looks up the id and calls the generic factory's parameterless constructor. It
 * returns a new object on every call, so each caller gets its own attribute state.
 * RegisterAttribute can add or replace entries after startup.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Common face for the generic factories, so that one dictionary can hold builders for
    /// different attribute types.
    /// </summary>
    public interface IAttributeFactory
    {
        TalentAttribute Create();
    }

    /// <summary>
    /// The new() constraint is what lets Create call T's parameterless constructor, and T must
    /// derive from TalentAttribute.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class AttributeFactory<T>:IAttributeFactory where T:TalentAttribute,new()
    {
        public TalentAttribute Create()
        {
            return new T();
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class AttributeCreator
    {
        /// <summary>
        /// Built in the static initializer, so the factory map already exists when Instance is
        /// first read.
        /// </summary>
        static AttributeCreator ms_inst = new AttributeCreator();
        public static AttributeCreator Instance
        {
            get { return ms_inst; }
        }

        /// <summary>
        /// Keyed by AttributeId with one factory per id; the last registration for an id wins.
        /// </summary>
        Dictionary<AttributeId, IAttributeFactory> m_FactoryMap;

        /// <summary>
        /// Private, so the registrations below run only for ms_inst. For an id that is not
        /// registered here, Create returns null until RegisterAttribute adds it.
        /// </summary>
        private AttributeCreator()
        {
            m_FactoryMap = new Dictionary<AttributeId, IAttributeFactory>();

            RegisterAttribute(AttributeId.kKillAddDamage, new AttributeFactory<KillAddDamage>());
            RegisterAttribute(AttributeId.kKillAddCritical, new AttributeFactory<KillAddCritical>());

            RegisterAttribute(AttributeId.kHitAddDamageRate, new AttributeFactory<HitAddDamageRate>());
            RegisterAttribute(AttributeId.kAvoidanceRate, new AttributeFactory<AvoidanceRate>());

            RegisterAttribute(AttributeId.kAddPushBackTime, new AttributeFactory<AddPushBackTime>());
            RegisterAttribute(AttributeId.kAddPBDamageRate, new AttributeFactory<AddPBDamageRate>());

            RegisterAttribute(AttributeId.kBreakSuperArmor, new AttributeFactory<BreakSuperArmor>());

            RegisterAttribute(AttributeId.kAddAllSkillDamageRate, new AttributeFactory<AddAllSkillDamageRate>());
            RegisterAttribute(AttributeId.kCutAllSkillCostRate, new AttributeFactory<CutAllSkillCostRate>());
            RegisterAttribute(AttributeId.KCutAllSkillCDRate, new AttributeFactory<CutAllSkillCDRate>());
            RegisterAttribute(AttributeId.kAddAllSkillLevel, new AttributeFactory<AddAllSkillLevel>());

            RegisterAttribute(AttributeId.kAddRageSpeedUp, new AttributeFactory<AddRageSpeedUp>());
            RegisterAttribute(AttributeId.kAddRageSuperArmorTime, new AttributeFactory<AddRageSuperArmorTime>());
            RegisterAttribute(AttributeId.kAutoAddRageByTime, new AttributeFactory<AutoAddRageByTime>());
            RegisterAttribute(AttributeId.kDoubleRage, new AttributeFactory<DoubleRage>());

            RegisterAttribute(AttributeId.kKillRefreshAllSkills, new AttributeFactory<KillRefreshSkill>());
            RegisterAttribute(AttributeId.kGetupGainSuperArmor, new AttributeFactory<GetupGainSuperArmor>());

            RegisterAttribute(AttributeId.kLifeTriggerSuperArmor, new AttributeFactory<LifeTriggerSuperArmor>());

            RegisterAttribute(AttributeId.kAddSpeedWithSuperArmor, new AttributeFactory<AddSpeedWithSuperArmor>());

            RegisterAttribute(AttributeId.kAddSuperArmorLifeRate, new AttributeFactory<AddSuperArmorLifeRate>());

            RegisterAttribute(AttributeId.kAddAttackDamage, new AttributeFactory<AddAttackDamage>());
            RegisterAttribute(AttributeId.kAddAttackDamageRate, new AttributeFactory<AddAttackDamageRate>());
            RegisterAttribute(AttributeId.kAttackIgoreArmor, new AttributeFactory<AttackIgoreArmor>());
            RegisterAttribute(AttributeId.kAttackBurnEnergy, new AttributeFactory<AttackBurnEnergy >());

            RegisterAttribute(AttributeId.kHitRecoverEnergy, new AttributeFactory<HitRecoverEnergy>());
            RegisterAttribute(AttributeId.kHitRecoverLife, new AttributeFactory<HitRecoverLife>());
            RegisterAttribute(AttributeId.kHitAppendFireDamage, new AttributeFactory<HitAppendFireDamage>());
            RegisterAttribute(AttributeId.kHitCritical, new AttributeFactory<HitCritical>());
            RegisterAttribute(AttributeId.kHitReflectDamage, new AttributeFactory<HitReflectDamage>());
            RegisterAttribute(AttributeId.kAttackPercentDamage, new AttributeFactory<AttackPercentDamage>());
            RegisterAttribute(AttributeId.kRecoverPercentHp, new AttributeFactory<RecoverPercentHp>());
            RegisterAttribute(AttributeId.kHitbackMakeSilence, new AttributeFactory<HitbackMakeSilence>());
            RegisterAttribute(AttributeId.kSkillChanceResetCd, new AttributeFactory<SkillChanceResetCd>());
            RegisterAttribute(AttributeId.kKillMakeInvincible, new AttributeFactory<KillMakeInvincible>());
            RegisterAttribute(AttributeId.kRelieveControl, new AttributeFactory<RelieveControl>());
        }

        /// <summary>
        /// Uses the indexer rather than Add, so registering an id twice replaces the earlier
        /// factory instead of throwing.
        /// </summary>
        public void RegisterAttribute(AttributeId id, IAttributeFactory factory)
        {
            m_FactoryMap[id] = factory;
        }

        /// <summary>
        /// For an unregistered id it logs an error and returns null, so callers must check the
        /// result before using it.
        /// </summary>
        public TalentAttribute Create(AttributeId id)
        {
            IAttributeFactory factory;
            if (m_FactoryMap.TryGetValue(id, out factory))
            {
                return factory.Create();
            }

            LogSystem.Error("Attribute {0} not found", id);
            return null;
        }
    }
}
