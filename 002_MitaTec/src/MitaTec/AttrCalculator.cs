/*
 * Turns table rows into attribute bonuses. AddAttr reads each stat's bonus from an AttrDataConfig
 * and adds it to a CharacterProperty as a relative change. AddItem feeds it an item's row with
 * factor 1, measured against the running values. ApplyCoefficient rescales the hit point and
 * energy maximums in place. Order matters: ApplyCoefficient multiplies only the maximums summed so
 * far, so bonuses added after it stay unscaled. The shared s_Zero property is the reference when a
 * row must not see current values.
 */
namespace MitaTec
{
    /// <summary>
    /// Adds the stats of a table row (AttrDataConfig) to a character's attributes; what the user
    /// and npc attribute calculations share.
    /// </summary>
    public static class AttrCalculator
    {
        /// <summary>
        /// Adds the row's stats at the character level (and item level) to the property, scaled
        /// by factor (1 for an item, the level for per-level growth). An item's row sees the
        /// values so far (a percentage stat grows from them); a hero's row sees zero, as the
        /// fight score reads it.
        /// </summary>
        public static void AddAttr(CharacterProperty prop, AttrDataConfig data, int level, int itemLevel, float factor, bool isRefCurrent)
        {
            // A missing property or row adds nothing and does not throw.
            if (prop == null || data == null)
            {
                return;
            }
            // With isRefCurrent false every getter below reads from s_Zero, so a percentage bonus
            // is computed against zero. This method writes only to prop, so s_Zero stays at zero
            // across calls.
            CharacterProperty refProp = isRefCurrent ? prop : s_Zero;
            // Integer stats truncate after scaling: a bonus of 12.5 with factor 3 gives (int)37.5
            // = 37. Float stats such as Critical keep the fraction.
            prop.SetHpMax(Operate_Type.OT_Relative, (int)(data.GetAddHpMax(refProp.HpMax, level, itemLevel) * factor));
            prop.SetHpRecover(Operate_Type.OT_Relative, (int)(data.GetAddHpRecover(refProp.HpRecover, level, itemLevel) * factor));
            prop.SetEnergyMax(Operate_Type.OT_Relative, (int)(data.GetAddEpMax(refProp.EnergyMax, level, itemLevel) * factor));
            prop.SetEnergyRecover(Operate_Type.OT_Relative, (int)(data.GetAddEpRecover(refProp.EnergyRecover, level, itemLevel) * factor));
            prop.SetAttackBase(Operate_Type.OT_Relative, (int)(data.GetAddAd(refProp.AttackBase, level, itemLevel) * factor));
            prop.SetADefenceBase(Operate_Type.OT_Relative, (int)(data.GetAddADp(refProp.ADefenceBase, level, itemLevel) * factor));
            prop.SetMDefenceBase(Operate_Type.OT_Relative, (int)(data.GetAddMDp(refProp.MDefenceBase, level, itemLevel) * factor));
            prop.SetCritical(Operate_Type.OT_Relative, data.GetAddCri(refProp.Critical, level, itemLevel) * factor);
            prop.SetCriticalPow(Operate_Type.OT_Relative, data.GetAddPow(refProp.CriticalPow, level, itemLevel) * factor);
            prop.SetCriticalBackHitPow(Operate_Type.OT_Relative, data.GetAddBackHitPow(refProp.CriticalBackHitPow, level, itemLevel) * factor);
            prop.SetCriticalCrackPow(Operate_Type.OT_Relative, data.GetAddCrackPow(refProp.CriticalCrackPow, level, itemLevel) * factor);
            prop.SetMoveSpeed(Operate_Type.OT_Relative, data.GetAddSpd(refProp.MoveSpeed, level, itemLevel) * factor);
            prop.SetFireDamage(Operate_Type.OT_Relative, data.GetAddFireDam(refProp.FireDamage, level, itemLevel) * factor);
            prop.SetFireERD(Operate_Type.OT_Relative, data.GetAddFireErd(refProp.FireERD, level, itemLevel) * factor);
            prop.SetIceDamage(Operate_Type.OT_Relative, data.GetAddIceDam(refProp.IceDamage, level, itemLevel) * factor);
            prop.SetIceERD(Operate_Type.OT_Relative, data.GetAddIceErd(refProp.IceERD, level, itemLevel) * factor);
            prop.SetPoisonDamage(Operate_Type.OT_Relative, data.GetAddPoisonDam(refProp.PoisonDamage, level, itemLevel) * factor);
            prop.SetPoisonERD(Operate_Type.OT_Relative, data.GetAddPoisonErd(refProp.PoisonERD, level, itemLevel) * factor);
            prop.SetWeight(Operate_Type.OT_Relative, data.GetAddWeight(refProp.Weight, level, itemLevel) * factor);
            prop.SetRps(Operate_Type.OT_Relative, data.GetAddRps(refProp.Rps, level, itemLevel) * factor);
            prop.SetAttackRange(Operate_Type.OT_Relative, data.GetAddAttackRange(refProp.AttackRange, level, itemLevel) * factor);
            prop.SetRealDamage(Operate_Type.OT_Relative, (int)(data.GetAddRealDamage(refProp.RealDamage, level, itemLevel) * factor));
            prop.SetDamageResist(Operate_Type.OT_Relative, data.GetAddDamageResist(refProp.DamageResist, level, itemLevel) * factor);
            prop.SetPvpDamage(Operate_Type.OT_Relative, data.GetAddPvpDamage(refProp.PvpDamage, level, itemLevel) * factor);
            prop.SetPvpHp(Operate_Type.OT_Relative, data.GetAddPvpHp(refProp.PvpHp, level, itemLevel) * factor);
        }

        /// <summary>
        /// The item's own Level is the itemLevel, and the row reads current values, so each item
        /// stacks on what earlier items and rows already added.
        /// </summary>
        public static void AddItem(CharacterProperty prop, ItemDataInfo item, int level)
        {
            // An item without a config is skipped silently.
            if (item != null && item.ItemConfig != null)
            {
                AddAttr(prop, item.ItemConfig.m_AttrData, level, item.Level, 1.0f, true);
            }
        }

        /// <summary>
        /// Default-constructed property used here only as a read-only zero reference for AddAttr.
        /// </summary>
        private static readonly CharacterProperty s_Zero = new CharacterProperty();

        /// <summary>
        /// The hit point and energy maximums scaled by the character's coefficients.
        /// </summary>
        public static void ApplyCoefficient(CharacterInfo obj, CharacterProperty prop)
        {
            // The casts truncate: HpMax 1000 with coefficient 0.3333 gives 333. Neither obj nor
            // prop is null-checked here.
            prop.SetHpMax(Operate_Type.OT_Absolute, (int)(prop.HpMax * obj.HpMaxCoefficient));
            prop.SetEnergyMax(Operate_Type.OT_Absolute, (int)(prop.EnergyMax * obj.EnergyMaxCoefficient));
        }
    }
}
