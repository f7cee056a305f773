/*
 * Turns attribute bonuses into a fight score for display, one appended-attribute row or one piece
 * of equipment at a time. Each bonus is derived from the character's current actual property and
 * level. All the bonuses then go to the shared score calculator in a fixed positional order. The
 * equipment score adds the score of its random property by calling the appended-attribute method,
 * passing the user where a CharacterInfo is expected.
 */
namespace MitaTec
{
    /// <summary>
    /// 界面上单项属性加成的战斗力：附加属性（伙伴、随机属性）与单件装备，按角色当前属性与等级折算，
    /// 评分规则同 FightScoreCalcUtility（AttributeScoreConfig）。
    /// </summary>
    public static class AttrCalculateUtility
    {
        /// <summary>
        /// The fight score an appended attribute row adds to the character; 0 without the row or
        /// the character.
        /// </summary>
        public static float CalculateAppendAttrFightingScore(CharacterInfo character, int appendAttrId)
        {
            AppendAttributeConfig config = AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(appendAttrId);
            if (null == character || null == config)
            {
                return 0f;
            }
            CharacterProperty p = character.GetActualProperty();
            int level = character.GetLevel();
            // Arguments are positional: seventeen bonuses from the row, then seven zeros for the
            // strike, reduce, block and PvP slots that appended rows do not fill. The order must
            // match CalcAttributeScore exactly, because a swapped pair of arguments of the same
            // type still compiles.
            return AttributeScoreConfigProvider.Instance.CalcAttributeScore(
                config.GetAddHpMax(p.HpMax, level), config.GetAddEpMax(p.EnergyMax, level), config.GetAddAd(p.AttackBase, level),
                config.GetAddADp(p.ADefenceBase, level), config.GetAddMDp(p.MDefenceBase, level), config.GetAddCri(p.Critical, level),
                config.GetAddPow(p.CriticalPow, level), config.GetAddBackHitPow(p.CriticalBackHitPow, level), config.GetAddCrackPow(p.CriticalCrackPow, level),
                config.GetAddFireDam(p.FireDamage, level), config.GetAddIceDam(p.IceDamage, level), config.GetAddPoisonDam(p.PoisonDamage, level),
                config.GetAddFireErd(p.FireERD, level), config.GetAddIceErd(p.IceERD, level), config.GetAddPoisonErd(p.PoisonERD, level),
                config.GetAddRealDamage(p.RealDamage, level), config.GetAddDamageResist(p.DamageResist, level),
                0f, 0f, 0f, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// The fight score one piece of equipment gives the user: its own attributes at its level
        /// and its random (appended) property; 0 without the item's row or the user.
        /// </summary>
        public static float CalcEquipmentFightScore(ItemDataInfo item, UserInfo user)
        {
            if (null == item || null == item.ItemConfig || null == user)
            {
                return 0f;
            }
            // Equipment bonuses also depend on the item's own level, which is passed as the third
            // argument to every getter.
            AttrDataConfig attr = item.ItemConfig.m_AttrData;
            CharacterProperty p = user.GetActualProperty();
            int level = user.GetLevel();
            int itemLevel = item.Level;
            // The last seven slots pass 0 instead of a current property as the base value.
            float score = AttributeScoreConfigProvider.Instance.CalcAttributeScore(
                attr.GetAddHpMax(p.HpMax, level, itemLevel), attr.GetAddEpMax(p.EnergyMax, level, itemLevel), attr.GetAddAd(p.AttackBase, level, itemLevel),
                attr.GetAddADp(p.ADefenceBase, level, itemLevel), attr.GetAddMDp(p.MDefenceBase, level, itemLevel), attr.GetAddCri(p.Critical, level, itemLevel),
                attr.GetAddPow(p.CriticalPow, level, itemLevel), attr.GetAddBackHitPow(p.CriticalBackHitPow, level, itemLevel), attr.GetAddCrackPow(p.CriticalCrackPow, level, itemLevel),
                attr.GetAddFireDam(p.FireDamage, level, itemLevel), attr.GetAddIceDam(p.IceDamage, level, itemLevel), attr.GetAddPoisonDam(p.PoisonDamage, level, itemLevel),
                attr.GetAddFireErd(p.FireERD, level, itemLevel), attr.GetAddIceErd(p.IceERD, level, itemLevel), attr.GetAddPoisonErd(p.PoisonERD, level, itemLevel),
                attr.GetAddRealDamage(p.RealDamage, level, itemLevel), attr.GetAddDamageResist(p.DamageResist, level, itemLevel),
                attr.GetAddADefenceStrike(0f, level, itemLevel), attr.GetAddMDefenceStrike(0f, level, itemLevel), attr.GetAddADefenceReduce(0f, level, itemLevel),
                attr.GetAddMDefenceReduce(0f, level, itemLevel), attr.GetAddBlockStrike(0f, level, itemLevel),
                attr.GetAddPvpDamage(0f, level, itemLevel), attr.GetAddPvpHp(0f, level, itemLevel));
            // A RandomProperty of 0 or below means the item has no random attribute; a positive
            // value is an appended-attribute id, and its score is added on top.
            if (item.RandomProperty > 0)
            {
                score += CalculateAppendAttrFightingScore(user, item.RandomProperty);
            }
            return score;
        }
    }
}
