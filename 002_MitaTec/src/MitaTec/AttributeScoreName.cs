/*
 * Row ids of the attribute score table, numbered from 1 in declaration order, so HpMax is 1 and
 * BlockStrike is 29.
 */
namespace MitaTec
{
    /// <summary>
    /// 属性战力表(AttributeScoreConfig)的行 id：每种属性一行，给出该属性每 BaseValue 点折合的战力
    /// </summary>
    public enum AttributeScoreName
    {
        HpMax = 1,
        EpMax,
        Ad,
        Ap,
        Mp,
        Criticle,
        Point,
        BackAttackPoint,
        CrackPoint,
        AttackFireAddition,
        AttackIceAddition,
        AttackPoisonAddition,
        DefenceFireAddition,
        DefenceIceAddition,
        DefencePoisonAddition,
        IgnoreDamage,
        DamageResist,
        AntiCriticle,
        AntiBackAttack,
        AntiCrackPoint,
        Dodge,
        AntiLuck,
        PvpDamage,
        PvpHp,
        /// <summary>
        /// Ids 25 to 29 can have rows, but CalcAttributeScore stops at PvpHp, id 24.
        /// </summary>
        DefenceStrike,
        MDefenceStrike,
        DefenceReduce,
        MDefenceReduce,
        BlockStrike,
    }
}
