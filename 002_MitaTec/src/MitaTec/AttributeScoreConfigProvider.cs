/*
 * Loads the attribute score table and turns attribute values into a combat score. Load uses a
 * binary table when the resolved path holds a valid header, and otherwise parses the text table;
 * both fill the same id-keyed manager, held by a single shared instance. GetAloneAttributeScore
 * looks up one row by its AttributeScoreName value and scales the value by it. CalcAttributeScore
 * adds up the scores of the 24 attributes from HpMax to PvpHp, so rows for the later names
 * contribute nothing here.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 属性战力表：每种属性(AttributeScoreName)一行，属性值每 BaseValue 点折合 Score 战力
    /// （BaseValue 不大于 0 时按每点计）。表里没有的属性折合 0。
    /// 列名是隐藏字串，见 AttributeScoreConfig。
    /// </summary>
    public sealed class AttributeScoreConfigProvider
    {
        /// <summary>
        /// Holds the table's rows keyed by their id, which for this table is an AttributeScoreName
        /// value. Clear empties it.
        /// </summary>
        private DataDictionaryMgr2<AttributeScoreConfig> m_AttributeScoreConfigMgr = new DataDictionaryMgr2<AttributeScoreConfig>();

        public void LoadForClient()
        {
            Load("Config/AttributeScoreConfig.txt");
        }

        /// <summary>
        /// Uses the same path as LoadForClient, so both sides read the same table.
        /// </summary>
        public void LoadForServer()
        {
            Load("Config/AttributeScoreConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The header check uses the path resolved by HomePath, but the manager is handed
                // the relative name as given.
                m_AttributeScoreConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                // Reached when the file is missing, shorter than the eight-byte header, unreadable
                // with an IOException, or carries another magic or version. The same name is then
                // parsed as a text table.
                m_AttributeScoreConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_AttributeScoreConfigMgr.Clear();
        }

        public DataDictionaryMgr2<AttributeScoreConfig> AttributeScoreConfigMgr
        {
            get { return m_AttributeScoreConfigMgr; }
        }

        public AttributeScoreConfig GetAttributeScoreConfig(int id)
        {
            // Returns whatever the manager holds for the id. GetAloneAttributeScore treats a null
            // result as a score of zero.
            return m_AttributeScoreConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// 单项属性值折合的战力
        /// </summary>
        public float GetAloneAttributeScore(AttributeScoreName name, float value)
        {
            AttributeScoreConfig config = m_AttributeScoreConfigMgr.GetDataById((int)name);
            if (null == config)
            {
                return 0;
            }
            // BaseValue is the number of attribute points that are worth Score. For example,
            // BaseValue 100, Score 5 and value 250 give 250 / 100 * 5 = 12.5.
            if (config.m_BaseValue > 0)
            {
                return value / config.m_BaseValue * config.m_Score;
            }
            // A BaseValue of zero or below is treated as 1, which also avoids dividing by zero:
            // value 250 with Score 5 gives 1250.
            return value * config.m_Score;
        }

        /// <summary>
        /// 各项属性折合战力之和
        /// </summary>
        public float CalcAttributeScore(float hpMax, float epMax, float ad, float ap, float mp, float criticle, float point,
            float backAttackPoint, float crackPoint, float attackFire, float attackIce, float attackPoison,
            float defenceFire, float defenceIce, float defencePoison, float ignoreDamage, float damageResist,
            float antiCriticle, float antiBackAttack, float antiCrackPoint, float dodge, float antiLuck,
            float pvpDamage, float pvpHp)
        {
            // Each term is independent, so a missing row or a zero argument adds nothing.
            // DefenceStrike through BlockStrike are not part of this sum.
            float score = 0;
            score += GetAloneAttributeScore(AttributeScoreName.HpMax, hpMax);
            score += GetAloneAttributeScore(AttributeScoreName.EpMax, epMax);
            score += GetAloneAttributeScore(AttributeScoreName.Ad, ad);
            score += GetAloneAttributeScore(AttributeScoreName.Ap, ap);
            score += GetAloneAttributeScore(AttributeScoreName.Mp, mp);
            score += GetAloneAttributeScore(AttributeScoreName.Criticle, criticle);
            score += GetAloneAttributeScore(AttributeScoreName.Point, point);
            score += GetAloneAttributeScore(AttributeScoreName.BackAttackPoint, backAttackPoint);
            score += GetAloneAttributeScore(AttributeScoreName.CrackPoint, crackPoint);
            score += GetAloneAttributeScore(AttributeScoreName.AttackFireAddition, attackFire);
            score += GetAloneAttributeScore(AttributeScoreName.AttackIceAddition, attackIce);
            score += GetAloneAttributeScore(AttributeScoreName.AttackPoisonAddition, attackPoison);
            score += GetAloneAttributeScore(AttributeScoreName.DefenceFireAddition, defenceFire);
            score += GetAloneAttributeScore(AttributeScoreName.DefenceIceAddition, defenceIce);
            score += GetAloneAttributeScore(AttributeScoreName.DefencePoisonAddition, defencePoison);
            score += GetAloneAttributeScore(AttributeScoreName.IgnoreDamage, ignoreDamage);
            score += GetAloneAttributeScore(AttributeScoreName.DamageResist, damageResist);
            score += GetAloneAttributeScore(AttributeScoreName.AntiCriticle, antiCriticle);
            score += GetAloneAttributeScore(AttributeScoreName.AntiBackAttack, antiBackAttack);
            score += GetAloneAttributeScore(AttributeScoreName.AntiCrackPoint, antiCrackPoint);
            score += GetAloneAttributeScore(AttributeScoreName.Dodge, dodge);
            score += GetAloneAttributeScore(AttributeScoreName.AntiLuck, antiLuck);
            score += GetAloneAttributeScore(AttributeScoreName.PvpDamage, pvpDamage);
            score += GetAloneAttributeScore(AttributeScoreName.PvpHp, pvpHp);
            return score;
        }

        /// <summary>
        /// Created with the type, so LoadForClient or LoadForServer must run before lookups return
        /// rows.
        /// </summary>
        private static AttributeScoreConfigProvider s_Instance = new AttributeScoreConfigProvider();
        public static AttributeScoreConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
