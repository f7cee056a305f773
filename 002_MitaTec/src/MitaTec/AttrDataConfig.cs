/*
 * Keeps a set of integer bonus values and turns each one into a float on request. CollectData
 * copies its arguments into the m_Add* fields in order. It does not touch the m_XxxType fields,
 * which stay 0 (fixed value) unless set directly. Each GetAddXxx getter passes its stored value to
 * Calc with a type: hp max, ep max, attack and both defences use their own type field, and every
 * other getter passes a fixed c_ValueType or c_RateType, so for those stats the getter chooses the
 * unit, not the data.
 */
namespace MitaTec
{
    /// <summary>
    /// 一件物品/一个角色配置的属性加成，由各表的 m_Add* 列经 CollectData 填入（参数顺序即字段顺序）。
    /// 数值列是整数：
    /// - 生命、能量、攻击、物防、魔防按 m_XxxType 解释：0 为固定值，1 为 refVal 的万分比；
    /// - 暴击、强度类、破防、格挡、PVP 加成是万分比，取出时换算成小数（2500 为 0.25）；
    /// - 其余为固定值。
    /// itemLevel 大于 1 时加成按物品等级倍增（魂器等按等级成长的物品）；level 为角色等级，不影响结果。
    /// </summary>
    public sealed class AttrDataConfig
    {
        /// <summary>
        /// Integer bonus as configured; what it means depends on the type used by the getter that
        /// reads it.
        /// </summary>
        public int m_AddHpMax = 0;
        public int m_AddHpRecover = 0;
        public int m_AddHpReserved = 0;
        public int m_AddEpMax = 0;
        public int m_AddEpRecover = 0;
        public int m_AddAd = 0;
        public int m_AddADp = 0;
        public int m_AddMDp = 0;
        public int m_AddCri = 0;
        public int m_AddPow = 0;
        public int m_AddBackHitPow = 0;
        public int m_AddCrackPow = 0;
        public int m_AddSpd = 0;
        public int m_AddSpdReserved = 0;
        public int m_AddFireDam = 0;
        public int m_AddFireErd = 0;
        public int m_AddIceDam = 0;
        public int m_AddIceErd = 0;
        public int m_AddPoisonDam = 0;
        public int m_AddPoisonErd = 0;
        public int m_AddWeight = 0;
        public int m_AddRps = 0;
        public int m_AddAttackRange = 0;
        public int m_AddRealDamage = 0;
        public int m_AddDamageResist = 0;
        public int m_AddADefenceStrike = 0;
        public int m_AddMDefenceStrike = 0;
        public int m_AddADefenceReduce = 0;
        public int m_AddMDefenceReduce = 0;
        public int m_AddBlockStrike = 0;
        public int m_AddPvpDamage = 0;
        public int m_AddPvpHp = 0;
        /// <summary>
        /// Only these five stats take their interpretation from data. Calc also treats 2 as
        /// c_RateType, and any value other than 1 or 2 as a fixed amount.
        /// </summary>
        public int m_HpMaxType = 0;
        public int m_EpMaxType = 0;
        public int m_AdType = 0;
        public int m_ADpType = 0;
        public int m_MDpType = 0;

        /// <summary>
        /// Arguments map one to one onto the m_Add* fields in declaration order, so a swapped
        /// argument silently lands in the wrong stat.
        /// </summary>
        public void CollectData(int addHpMax, int addHpRecover, int addHpReserved, int addEpMax, int addEpRecover, int addAd, int addADp, int addMDp, int addCri, int addPow, int addBackHitPow, int addCrackPow, int addSpd, int addSpdReserved, int addFireDam, int addFireErd, int addIceDam, int addIceErd, int addPoisonDam, int addPoisonErd, int addWeight, int addRps, int addAttackRange, int addRealDamage, int addDamageResist, int addADefenceStrike, int addMDefenceStrike, int addADefenceReduce, int addMDefenceReduce, int addBlockStrike, int addPvpDamage, int addPvpHp)
        {
            m_AddHpMax = addHpMax;
            m_AddHpRecover = addHpRecover;
            m_AddHpReserved = addHpReserved;
            m_AddEpMax = addEpMax;
            m_AddEpRecover = addEpRecover;
            m_AddAd = addAd;
            m_AddADp = addADp;
            m_AddMDp = addMDp;
            m_AddCri = addCri;
            m_AddPow = addPow;
            m_AddBackHitPow = addBackHitPow;
            m_AddCrackPow = addCrackPow;
            m_AddSpd = addSpd;
            m_AddSpdReserved = addSpdReserved;
            m_AddFireDam = addFireDam;
            m_AddFireErd = addFireErd;
            m_AddIceDam = addIceDam;
            m_AddIceErd = addIceErd;
            m_AddPoisonDam = addPoisonDam;
            m_AddPoisonErd = addPoisonErd;
            m_AddWeight = addWeight;
            m_AddRps = addRps;
            m_AddAttackRange = addAttackRange;
            m_AddRealDamage = addRealDamage;
            m_AddDamageResist = addDamageResist;
            m_AddADefenceStrike = addADefenceStrike;
            m_AddMDefenceStrike = addMDefenceStrike;
            m_AddADefenceReduce = addADefenceReduce;
            m_AddMDefenceReduce = addMDefenceReduce;
            m_AddBlockStrike = addBlockStrike;
            m_AddPvpDamage = addPvpDamage;
            m_AddPvpHp = addPvpHp;
        }

        /// <summary>
        /// With m_HpMaxType 1, m_AddHpMax 500 and refVal 2000, the result is 2000 * 500 / 10000 =
        /// 100. With type 0 the result is 500 and refVal is ignored.
        /// </summary>
        public float GetAddHpMax(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddHpMax, m_HpMaxType, refVal, itemLevel);
        }

        public float GetAddHpRecover(float refVal, int level, int itemLevel = 1)
        {
            // Hp recovery is always a fixed amount here, whatever m_HpMaxType holds.
            return Calc(m_AddHpRecover, c_ValueType, refVal, itemLevel);
        }

        public float GetAddEpMax(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddEpMax, m_EpMaxType, refVal, itemLevel);
        }

        public float GetAddEpRecover(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddEpRecover, c_ValueType, refVal, itemLevel);
        }

        /// <summary>
        /// Uses m_AdType, so the same column can mean a flat attack or a share of refVal, depending
        /// on the row.
        /// </summary>
        public float GetAddAd(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddAd, m_AdType, refVal, itemLevel);
        }

        public float GetAddADp(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddADp, m_ADpType, refVal, itemLevel);
        }

        /// <summary>
        /// Magic defence has its own type field, independent of m_ADpType.
        /// </summary>
        public float GetAddMDp(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddMDp, m_MDpType, refVal, itemLevel);
        }

        /// <summary>
        /// Rate stat: m_AddCri 1500 with itemLevel 3 returns 0.15 * 3 = 0.45.
        /// </summary>
        public float GetAddCri(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddCri, c_RateType, refVal, itemLevel);
        }

        public float GetAddPow(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddPow, c_RateType, refVal, itemLevel);
        }

        public float GetAddBackHitPow(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddBackHitPow, c_RateType, refVal, itemLevel);
        }

        public float GetAddCrackPow(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddCrackPow, c_RateType, refVal, itemLevel);
        }

        public float GetAddSpd(float refVal, int level, int itemLevel = 1)
        {
            // Fixed stat: returns m_AddSpd as a float, multiplied by itemLevel when that is above
            // 1.
            return Calc(m_AddSpd, c_ValueType, refVal, itemLevel);
        }

        public float GetAddFireDam(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddFireDam, c_ValueType, refVal, itemLevel);
        }

        public float GetAddFireErd(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddFireErd, c_ValueType, refVal, itemLevel);
        }

        public float GetAddIceDam(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddIceDam, c_ValueType, refVal, itemLevel);
        }

        public float GetAddIceErd(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddIceErd, c_ValueType, refVal, itemLevel);
        }

        public float GetAddPoisonDam(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddPoisonDam, c_ValueType, refVal, itemLevel);
        }

        public float GetAddPoisonErd(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddPoisonErd, c_ValueType, refVal, itemLevel);
        }

        public float GetAddWeight(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddWeight, c_ValueType, refVal, itemLevel);
        }

        public float GetAddRps(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddRps, c_ValueType, refVal, itemLevel);
        }

        public float GetAddAttackRange(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddAttackRange, c_ValueType, refVal, itemLevel);
        }

        public float GetAddRealDamage(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddRealDamage, c_ValueType, refVal, itemLevel);
        }

        public float GetAddDamageResist(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddDamageResist, c_ValueType, refVal, itemLevel);
        }

        /// <summary>
        /// Returned as a fraction: 1000 gives 0.1.
        /// </summary>
        public float GetAddADefenceStrike(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddADefenceStrike, c_RateType, refVal, itemLevel);
        }

        public float GetAddMDefenceStrike(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddMDefenceStrike, c_RateType, refVal, itemLevel);
        }

        /// <summary>
        /// Unlike the defence strike getters above, the defence reduce values are fixed amounts,
        /// not rates.
        /// </summary>
        public float GetAddADefenceReduce(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddADefenceReduce, c_ValueType, refVal, itemLevel);
        }

        public float GetAddMDefenceReduce(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddMDefenceReduce, c_ValueType, refVal, itemLevel);
        }

        public float GetAddBlockStrike(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddBlockStrike, c_RateType, refVal, itemLevel);
        }

        public float GetAddPvpDamage(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddPvpDamage, c_RateType, refVal, itemLevel);
        }

        /// <summary>
        /// PVP hp is a rate, so it never scales with refVal, even though hp max can.
        /// </summary>
        public float GetAddPvpHp(float refVal, int level, int itemLevel = 1)
        {
            return Calc(m_AddPvpHp, c_RateType, refVal, itemLevel);
        }

        /// <summary>
        /// Values for the type argument of Calc; only c_PercentType uses refVal.
        /// </summary>
        public const int c_ValueType = 0;
        public const int c_PercentType = 1;
        public const int c_RateType = 2;

        /// <summary>
        /// Picks the unit from type first and scales by itemLevel last, so a percent bonus is
        /// computed from refVal and then multiplied. For example, value 500, refVal 2000 and
        /// itemLevel 2 give 200.
        /// </summary>
        private static float Calc(int value, int type, float refVal, int itemLevel)
        {
            float ret;
            if (type == c_PercentType)
            {
                // refVal * value is computed in float, so large products lose precision instead of
                // overflowing int.
                ret = refVal * value / 10000.0f;
            }
            else if (type == c_RateType)
            {
                // Same result whatever refVal is; 1500 becomes 0.15 before any itemLevel scaling.
                ret = value / 10000.0f;
            }
            else
            {
                // Covers c_ValueType and any unknown type.
                ret = value;
            }
            // itemLevel 0, 1 or negative leaves the result unscaled; 3 triples it, so a fixed 30
            // becomes 90.
            if (itemLevel > 1)
            {
                ret *= itemLevel;
            }
            return ret;
        }
    }
}
