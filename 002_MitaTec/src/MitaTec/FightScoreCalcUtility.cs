/*
 * Estimates a role's combat power score. Attributes from several sources are added into one
 * DataForFightScoreCalc total: base and per-level hero config, worn equipment, gems, magics,
 * refine levels, the VIP medal, equipment sets, fashions, xsoul parts, talent cards, legacies,
 * legacy combinations and active partners. The totals go to
 * AttributeScoreConfigProvider.CalcAttributeScore, and skill and magic scores are added to the
 * result. Most sources are first turned into lists of newly built ItemDataInfo objects;
 * CalcItemsAttr then runs each item through the CalcPlayerBaseAttribute helpers, which combine the
 * item config, its random property, its enhance star rate and extra star properties, and for two
 * fields its strength grid config. CalcDiff and CalcMagicDiff compare two scores by swapping an
 * item into the LobbyClient current role, scoring, and putting the old item back, while
 * GenerateNewRole builds a separate role for the same kind of comparison.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public class FightScoreCalcUtility
    {
        /// <summary>
        /// Created by the static initializer before first use; the class has no other fields, so
        /// every caller of Instance shares an object that carries no calculation state from one
        /// call to the next.
        /// </summary>
        private static FightScoreCalcUtility mInstance = new FightScoreCalcUtility();

        public static FightScoreCalcUtility Instance
        {
            get { return mInstance; }
        }

        /// <summary>
        /// Tells CalcItemsAttr how to treat the items of a list: ET_XSOUL scores each item one
        /// level lower, ET_LEGACY counts an item only when IsUnlock is set, and ET_EQUIPMENT and
        /// ET_FASHION take the common path with no special case.
        /// </summary>
        internal enum DataType
        {
            ET_EQUIPMENT = 0,
            ET_LEGACY = 1,
            ET_XSOUL = 2,
            ET_FASHION = 3,
        }

        /// <summary>
        /// Running total of every attribute that feeds the score. CalcPlayerInitData seeds one per
        /// calculation, each source then adds into it in place, and the finished fields are passed
        /// one by one to CalcAttributeScore. Integer fields lose fractions at each addition because
        /// callers cast every contribution to int before adding it.
        /// </summary>
        internal class DataForFightScoreCalc
        {
            /// <summary>
            /// HeroId and Level are set once by CalcPlayerInitData; Level is then passed as the
            /// level argument to the config getters, and AddAttr never sums either of them.
            /// </summary>
            internal int HeroId;
            internal int Level;
            internal int HpMax;
            internal int EpMax;
            internal int Ad;
            internal int AAttackAddition;
            internal int MAttackAddition;
            internal float Criticle;
            internal float Point;
            internal float BackAttackPoint;
            internal float CrackPoint;
            internal float AttackFireAddition;
            internal float AttackIceAddition;
            internal float AttackPoisonAddition;
            internal float DefenceFireAddition;
            internal float DefenceIceAddition;
            internal float DefencePoisonAddition;
            internal float IgnoreDamage;
            internal float DamageResist;
            internal float AntiCriticle;
            internal float AntiBackAttack;
            internal int AntiCrackPoint;
            internal int Dodge;
            internal float AntiLuck;
            internal float PvpDamage;
            internal float PvpHp;

            /// <summary>
            /// Adds every attribute field of other into this total and leaves HeroId and Level
            /// unchanged. A null argument is ignored, so a caller can pass an empty result without
            /// checking it first. CalcFightScore uses this to fold each partner's contribution into
            /// the main total.
            /// </summary>
            internal void AddAttr(DataForFightScoreCalc other)
            {
                if (other == null)
                {
                    return;
                }

                HpMax += other.HpMax;
                EpMax += other.EpMax;
                Ad += other.Ad;
                AAttackAddition += other.AAttackAddition;
                MAttackAddition += other.MAttackAddition;
                Criticle += other.Criticle;
                Point += other.Point;
                BackAttackPoint += other.BackAttackPoint;
                CrackPoint += other.CrackPoint;
                AttackFireAddition += other.AttackFireAddition;
                AttackIceAddition += other.AttackIceAddition;
                AttackPoisonAddition += other.AttackPoisonAddition;
                DefenceFireAddition += other.DefenceFireAddition;
                DefenceIceAddition += other.DefenceIceAddition;
                DefencePoisonAddition += other.DefencePoisonAddition;
                IgnoreDamage += other.IgnoreDamage;
                DamageResist += other.DamageResist;
                AntiCriticle += other.AntiCriticle;
                AntiBackAttack += other.AntiBackAttack;
                AntiCrackPoint += other.AntiCrackPoint;
                Dodge += other.Dodge;
                AntiLuck += other.AntiLuck;
                PvpDamage += other.PvpDamage;
                PvpHp += other.PvpHp;
            }
        }

        // 计算强化附加战力
        // @param RoleInfo info 角色信息
        // @return int 战力,计算失败返回0
        public int CalcEquipmentStrengthFightScore(RoleInfo info)
        {
            // Adds up only the strength grid bonuses of the given equipment, IgnoreDamage and
            // DamageResist, and leaves every other field at zero, so the score reflects strength
            // alone. For example, two items whose grid configs give IgnoreDamage 5 and 3 add 8 to
            // IgnoreDamage before scoring. Null entries in Equips are skipped.
            if (info == null || info.Equips == null)
            {
                return 0;
            }

            DataForFightScoreCalc FightScoreCalcData = new DataForFightScoreCalc();

            foreach (ItemDataInfo item in info.Equips)
            {
                if (item != null)
                {
                    FightScoreCalcData.IgnoreDamage += CalculateIgnoreDamageFromStrength(item);
                    FightScoreCalcData.DamageResist += CalculateDamageResistFromStrength(item);
                }
            }

            // 最后战力计算
            float score = AttributeScoreConfigProvider.Instance.CalcAttributeScore(FightScoreCalcData.HpMax,
                FightScoreCalcData.EpMax, FightScoreCalcData.Ad, FightScoreCalcData.AAttackAddition,
                FightScoreCalcData.MAttackAddition, FightScoreCalcData.Criticle, FightScoreCalcData.Point,
                FightScoreCalcData.BackAttackPoint, FightScoreCalcData.CrackPoint,
                FightScoreCalcData.AttackFireAddition, FightScoreCalcData.AttackIceAddition,
                FightScoreCalcData.AttackPoisonAddition, FightScoreCalcData.DefenceFireAddition,
                FightScoreCalcData.DefenceIceAddition, FightScoreCalcData.DefencePoisonAddition,
                FightScoreCalcData.IgnoreDamage, FightScoreCalcData.DamageResist, FightScoreCalcData.AntiCriticle,
                FightScoreCalcData.AntiBackAttack, FightScoreCalcData.AntiCrackPoint, FightScoreCalcData.Dodge,
                FightScoreCalcData.AntiLuck, FightScoreCalcData.PvpDamage, FightScoreCalcData.PvpHp);
            // A score of zero or below becomes 0, and a positive score is truncated toward zero,
            // so 12.9 returns 12.
            return score > 0 ? (int)score : 0;
        }

        /// <summary>
        /// 产生一个假角色,作为战力计算替换假数据,之后对该角色进行战力计算
        /// </summary>
        /// <param name="equip">替换的装备</param>
        /// <returns></returns>
        public RoleInfo GenerateNewRole(ItemDataInfo equip)
        {
            // Builds a separate RoleInfo that mirrors the LobbyClient current role and puts the
            // candidate equip in its wear slot, so the score with that equip can be computed on a
            // role other than the live one. Returns null when the equip, its config or the current
            // role is missing, or when the wear part index does not fit the new role's Equips
            // array.
            RoleInfo role = new RoleInfo();
            // The live role is only read in this method; all copied data is written into the new
            // role.
            RoleInfo originalRole = LobbyClient.Instance.CurrentRole;
            if (equip == null || role == null || originalRole == null)
            {
                return null;
            }

            ItemConfig config = equip.ItemConfig;
            // m_WearParts is used directly as an index into Equips, so a value at or beyond the
            // array length is rejected here rather than failing at the final SetEquip.
            if (config == null || config.m_WearParts >= role.Equips.Length)
            {
                return null;
            }

            // Only hero id and level are copied directly from the live role; CalcPlayerInitData
            // needs both to rebuild the base and per-level attributes.
            role.HeroId = originalRole.HeroId;
            role.Level = originalRole.Level;

            // 装备
            if (originalRole.Equips != null)
            {
                // Slots are copied by index j, so the new role keeps the live role's slot order;
                // null slots are not set at all.
                int equipLen = originalRole.Equips.Length;
                for (int j = 0; j < equipLen; ++j)
                {
                    if (originalRole.Equips[j] != null)
                    {
                        // Each worn item is rebuilt as a new ItemDataInfo that carries the fields
                        // the score reads, so later changes to the new role's slots act on these
                        // objects and not on the live role's items.
                        ItemDataInfo tempDataInfo = new ItemDataInfo(0);
                        tempDataInfo.ItemGuid = originalRole.Equips[j].ItemGuid;
                        tempDataInfo.ItemId = originalRole.Equips[j].ItemId;
                        tempDataInfo.Level = originalRole.Equips[j].Level;
                        tempDataInfo.ItemNum = originalRole.Equips[j].ItemNum;
                        tempDataInfo.RandomProperty = originalRole.Equips[j].RandomProperty;
                        tempDataInfo.EnhanceStarLevel = originalRole.Equips[j].EnhanceStarLevel;

                        tempDataInfo.StrengthLevel = originalRole.Equips[j].StrengthLevel;
                        tempDataInfo.StrengthenFailCount = originalRole.Equips[j].StrengthenFailCount;

                        role.SetEquip(j, tempDataInfo);
                        // Bag equipment level and strength level are recorded per wear part, keyed
                        // by the item config's m_WearParts rather than by the loop index j; an
                        // item without a config skips this step.
                        if (tempDataInfo.ItemConfig != null)
                        {
                            role.SetBagEquipmentLevel(tempDataInfo.ItemConfig.m_WearParts, tempDataInfo.Level);
                            role.SetBagEquipmentStrengLevel(tempDataInfo.ItemConfig.m_WearParts,
                                tempDataInfo.StrengthLevel);
                        }
                    }
                }
            }

            //时装数据
            role.FashionList = originalRole.FashionList;
            //传承
            if (originalRole.Legacys != null && originalRole.Legacys.Length > 0)
            {
                // Legacies go into the new role's Legacys array at the same index, with only
                // ItemId, Level, RandomProperty and IsUnlock copied. Writing role.Legacys[j] needs
                // the new role's array to be at least as long as the live one. CalcItemsAttr later
                // uses IsUnlock to decide whether each legacy counts, and CalcAlchemyList uses it
                // to check pairs.
                int legacyslen = originalRole.Legacys.Length;
                for (int j = 0; j < legacyslen; ++j)
                {
                    if (originalRole.Legacys[j] != null)
                    {
                        role.Legacys[j] = new ItemDataInfo(0);
                        role.Legacys[j].ItemId = originalRole.Legacys[j].ItemId;
                        role.Legacys[j].Level = originalRole.Legacys[j].Level;
                        role.Legacys[j].RandomProperty = originalRole.Legacys[j].RandomProperty;
                        role.Legacys[j].IsUnlock = originalRole.Legacys[j].IsUnlock;
                    }
                }
            }

            //xsoul数据
            XSoulInfo<XSoulPartInfo> xsoul = originalRole.GetXSoulInfo();
            // The xsoul data, partner state and talent manager are handed over by assignment
            // rather than rebuilt item by item, and CalcFightScore reads them from the new role
            // when it is scored.
            role.SetXSoulInfo(xsoul);

            role.PartnerStateInfo = originalRole.PartnerStateInfo;
            role.TalentManager = originalRole.TalentManager;

            // Placed last so the candidate overwrites whatever worn item was copied into that slot
            // above; for an equip with m_WearParts 4, slot 4 ends up holding the object passed in
            // rather than a copy.
            int buquanType = config.m_WearParts;
            role.SetEquip(buquanType, equip);
            return role;
        }

        /// <summary>
        /// 估算当前身上穿的一个装备与背包装备战力进行替换时的战力提升值
        /// </summary>
        /// <param name="equip">背包装备</param>
        /// <returns></returns>
        public int CalcDiff(ItemDataInfo equip)
        {
            // Returns the change in score if equip replaced the item in its wear slot. It scores
            // the live role, swaps equip in with SetEquip, scores again and swaps the previous
            // item back, so the live role really is changed between the two SetEquip calls. For
            // example, 1000 before and 1150 after returns 150; a weaker candidate gives a negative
            // value.
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null || equip == null)
            {
                return 0;
            }

            ItemConfig config = equip.ItemConfig;
            // Rejects an equip whose wear slot does not index into the role's Equips, returning 0
            // as if there were no change.
            if (config == null || config.m_WearParts >= role.Equips.Length)
            {
                return 0;
            }

            // Scored before the swap, so the two scores come from the same role and differ only in
            // this one slot.
            int curScore = CalcFightScore(role);

            int buquanType = config.m_WearParts;
            // The previous item, which is null for an empty slot, is held so the restore step
            // below can put exactly that object back.
            ItemDataInfo itemdataInfo = role.Equips[buquanType];

            // From here until the restore, the live role holds the candidate, and anything that
            // reads the current role in between sees it.
            role.SetEquip(buquanType, equip);
            int score = CalcFightScore(role);
            //还原以前数据
            role.SetEquip(buquanType, itemdataInfo);

            // Positive means the candidate scores higher and negative means lower; each early
            // return also gives 0.
            return score - curScore;
        }

        /// <summary>
        /// 估算当前身上穿的一个装备与背包装备战力进行替换时的战力提升值
        /// </summary>
        /// <param name="equip">背包法宝</param>
        /// <returns></returns>
        public int CalcMagicDiff(ItemDataInfo equip)
        {
            // Returns the score of the role with equip in its magic slot, plus the candidate
            // config's m_MagicScore, minus the score with that slot emptied. The baseline is the
            // empty slot, not the magic currently worn, so the result measures the candidate's own
            // contribution. For example, 900 with the slot empty and 980 with the candidate, plus
            // an m_MagicScore of 30, returns 110. As in CalcDiff, the live role is changed during
            // the call and restored at the end.
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null || equip == null)
            {
                return 0;
            }

            ItemConfig config = equip.ItemConfig;
            // The slot comes from the first entry of m_MagicType, so an item with no magic type is
            // reported as giving no change.
            if (config == null || config.m_MagicType.Count <= 0)
            {
                return 0;
            }

            int magicType;
            magicType = config.m_MagicType[0];
            // m_MagicType[0] is used directly as an index into Magics, and the worn item, which
            // may be null, is kept for the restore below.
            ItemDataInfo itemdataInfo = role.Magics[magicType];
            //脱下法宝
            role.SetMagicData(magicType, null);
            // Scored with the slot emptied, so the baseline leaves out the worn magic both from
            // the attributes and from CalculateMagicsScore, which reads the same current role.
            int curScore = CalcFightScore(role);
            //穿上法宝
            role.SetMagicData(magicType, equip);
            // The candidate's m_MagicScore is added on top of CalcFightScore, which itself runs
            // CalculateMagicsScore on the current role while equip sits in the slot.
            int score = CalcFightScore(role) + config.m_MagicScore;
            //还原以前数据
            role.SetMagicData(magicType, itemdataInfo);

            return score - curScore;
        }

        /// <summary>
        /// Computes the score for role in a fixed order. The steps are base and per-level
        /// attributes, worn equipment, gems in the first 12 slots, magics, refine levels, the VIP
        /// medal, equipment sets, fashions, xsoul, talents, legacies, legacy combinations, and then
        /// active partners. Many config getters receive the running total, so a source added later
        /// can see the attributes added before it, and reordering these steps can change the
        /// result. Returns 0 for a null role or a score of zero or below.
        /// </summary>
        public int CalcFightScore(RoleInfo role)
        {
            if (role == null)
            {
                return 0;
            }

            // The base totals are built first because later sources read them as original values
            // through their config getters.
            DataForFightScoreCalc FightScoreCalcData = CalcPlayerInitData(role.HeroId, role.Level);
            // The base Point, CrackPoint and BackAttackPoint are remembered here and subtracted
            // before scoring, so for these three only the gains from items and partners count. For
            // example, a base Point of 10 that grows to 35 is scored as 25.
            float point = FightScoreCalcData.Point;
            float crackpoint = FightScoreCalcData.CrackPoint;
            float backattackpoint = FightScoreCalcData.BackAttackPoint;

            // 装备战斗力增加
            CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, ItemDataInfoArray2List(role.Equips), true);
            // Gems is read at indices 0 to 11, so it needs at least 12 entries; a null entry means
            // there are no gems for that slot and it is skipped.
            for (int i = 0; i < 12; ++i)
            {
                if (role.Gems[i] != null)
                {
                    // Each gem holder contributes its Slots array, which is scored as ordinary
                    // equipment.
                    CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, ItemDataInfoArray2List(role.Gems[i].Slots),
                        true);
                }
            }

            // Magic attributes pass through CalcItemsAttr like equipment; their flat m_MagicScore
            // values are added later by CalculateMagicsScore, which reads the LobbyClient current
            // role.
            CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, ItemDataInfoArray2List(role.Magics), true);

            //炼化装备
            CalculateEquipmentStrengthFromEquiplist(FightScoreCalcData, RefineDataConvert(role.Refines));

            // VIP战斗力增加
            if (role.VipMedalId > 0)
            {
                // Only a positive medal id is looked up, and VipMedalConvert yields at most one
                // item, at level 1.
                CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, VipMedalConvert(role.VipMedalId), true);
            }

            // 套装
            CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, CalcEquipSet(role.Equips), true);
            // 时装
            CalcItemsAttr(FightScoreCalcData, DataType.ET_FASHION, RoleToFashionList(role), true);
            // The xsoul items are new copies built by XSoulInfoToList, so the temporary level
            // decrease that ET_XSOUL causes in CalcItemsAttr stays on these copies.
            CalcItemsAttr(FightScoreCalcData, DataType.ET_XSOUL, XSoulInfoToList(role.GetXSoulInfo()), true);

            // 天赋
            CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, GetAllTalentCard(role.TalentManager.GetAllTalents()),
                true);

            // 传承
            List<ItemDataInfo> LegacyItems = ItemDataInfoArray2List(role.Legacys);
            // ET_LEGACY skips locked legacies; the same list is reused just below to find unlocked
            // pairs that grant combination attributes.
            CalcItemsAttr(FightScoreCalcData, DataType.ET_LEGACY, LegacyItems, true);

            // 传承组合属性
            CalcItemsAttr(FightScoreCalcData, DataType.ET_EQUIPMENT, CalcAlchemyList(LegacyItems), true);

            // 宠物战斗力
            List<PartnerInfo> partners = role.PartnerStateInfo.GetActivePartners();
            // Each partner is computed from the total as it stands after the earlier partners were
            // added, because AddAttr changes FightScoreCalcData inside the loop; the first partner
            // sees only player and item attributes.
            for (int i = 0; i < partners.Count; ++i)
            {
                PartnerInfo partner = partners[i];
                DataForFightScoreCalc partnerScore = CalcScoreFromPartner(FightScoreCalcData, partner);
                // AddAttr leaves HeroId and Level alone, so a partner total never changes the
                // level used by later config lookups.
                FightScoreCalcData.AddAttr(partnerScore);
            }

            float resultPoint = FightScoreCalcData.Point - point;
            float resultCrackpoint = FightScoreCalcData.CrackPoint - crackpoint;
            float resultbackattackpoint = FightScoreCalcData.BackAttackPoint - backattackpoint;

            float score = AttributeScoreConfigProvider.Instance.CalcAttributeScore(FightScoreCalcData.HpMax,
                FightScoreCalcData.EpMax, FightScoreCalcData.Ad, FightScoreCalcData.AAttackAddition,
                FightScoreCalcData.MAttackAddition, FightScoreCalcData.Criticle, resultPoint,
                resultbackattackpoint, resultCrackpoint, FightScoreCalcData.AttackFireAddition,
                FightScoreCalcData.AttackIceAddition, FightScoreCalcData.AttackPoisonAddition,
                FightScoreCalcData.DefenceFireAddition, FightScoreCalcData.DefenceIceAddition,
                FightScoreCalcData.DefencePoisonAddition, FightScoreCalcData.IgnoreDamage,
                FightScoreCalcData.DamageResist, FightScoreCalcData.AntiCriticle, FightScoreCalcData.AntiBackAttack,
                FightScoreCalcData.AntiCrackPoint, FightScoreCalcData.Dodge,
                FightScoreCalcData.AntiLuck, FightScoreCalcData.PvpDamage, FightScoreCalcData.PvpHp) +
                            CalculateSkillsScore() + CalculateMagicsScore();

            // Skill and magic scores are added to the attribute score before the clamp, and the
            // sum is then truncated. Both of them come from the LobbyClient current role,
            // whichever role was passed in.
            return score > 0 ? (int)score : 0;
        }

        /// <summary>
        /// 计算单个角色初始数据
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private DataForFightScoreCalc CalcPlayerInitData(int heroId, int level)
        {
            // Seeds the total from the hero's base config plus the per-level config multiplied by
            // level; a negative level is treated as 0, which leaves only the base values. Each
            // getter is called with 0 as the original value and 0 as the level, and the level
            // scaling is done here by multiplying. A missing config leaves its part at zero.
            DataForFightScoreCalc PlayerData = new DataForFightScoreCalc();
            level = level > 0 ? level : 0;
            PlayerData.HeroId = heroId;
            PlayerData.Level = level;

            // 角色基础属性
            PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(heroId);
            // Without a base config the hero starts from zero here, but still gets level values if
            // a levelup config exists.
            if (playerConfig != null)
            {
                //---属性
                PlayerData.HpMax = (int)playerConfig.m_AttrData.GetAddHpMax(0f, 0);
                PlayerData.EpMax = (int)playerConfig.m_AttrData.GetAddEpMax(0f, 0);
                PlayerData.Ad += (int)playerConfig.m_AttrData.GetAddAd(0f, 0);
                PlayerData.AAttackAddition += (int)playerConfig.m_AttrData.GetAddADp(0f, 0);
                PlayerData.MAttackAddition += (int)playerConfig.m_AttrData.GetAddMDp(0f, 0);
                PlayerData.Criticle += playerConfig.m_AttrData.GetAddCri(0f, 0);
                PlayerData.Point += playerConfig.m_AttrData.GetAddPow(0f, 0);
                PlayerData.BackAttackPoint += playerConfig.m_AttrData.GetAddBackHitPow(0f, 0);
                PlayerData.CrackPoint += playerConfig.m_AttrData.GetAddCrackPow(0f, 0);
                PlayerData.AttackFireAddition += playerConfig.m_AttrData.GetAddFireDam(0f, 0);
                PlayerData.AttackIceAddition += playerConfig.m_AttrData.GetAddIceDam(0f, 0);
                PlayerData.AttackPoisonAddition += playerConfig.m_AttrData.GetAddPoisonDam(0f, 0);
                PlayerData.DefenceFireAddition += playerConfig.m_AttrData.GetAddFireErd(0f, 0);
                PlayerData.DefenceIceAddition += playerConfig.m_AttrData.GetAddIceErd(0f, 0);
                PlayerData.DefencePoisonAddition += playerConfig.m_AttrData.GetAddPoisonErd(0f, 0);
                PlayerData.IgnoreDamage += playerConfig.m_AttrData.GetAddRealDamage(0f, 0);
                PlayerData.DamageResist += playerConfig.m_AttrData.GetAddDamageResist(0f, 0);
                PlayerData.AntiCriticle += playerConfig.m_AttrData.GetAddADefenceStrike(0f, 0);
                PlayerData.AntiBackAttack += playerConfig.m_AttrData.GetAddMDefenceStrike(0f, 0);
                PlayerData.AntiCrackPoint += (int)playerConfig.m_AttrData.GetAddADefenceReduce(0f, 0);
                PlayerData.Dodge += (int)playerConfig.m_AttrData.GetAddMDefenceReduce(0f, 0);
                PlayerData.AntiLuck += playerConfig.m_AttrData.GetAddBlockStrike(0f, 0);
                PlayerData.PvpDamage += playerConfig.m_AttrData.GetAddPvpDamage(0f, 0);
                PlayerData.PvpHp += playerConfig.m_AttrData.GetAddPvpHp(0f, 0);
            }

            // 角色初始+等级属性
            PlayerLevelupConfig UPConfig = PlayerLevelupConfigProvider.Instance.GetPlayerLevelupConfig(heroId);
            if (UPConfig != null)
            {
                // Integer fields are truncated after multiplying, so a per-level HpMax of 12.5
                // adds 125 at level 10 and 37 rather than 37.5 at level 3.
                PlayerData.HpMax += (int)(UPConfig.m_AttrData.GetAddHpMax(0f, 0) * level);
                PlayerData.EpMax += (int)(UPConfig.m_AttrData.GetAddEpMax(0f, 0) * level);
                PlayerData.Ad += (int)(UPConfig.m_AttrData.GetAddAd(0f, 0) * level);
                PlayerData.AAttackAddition += (int)(UPConfig.m_AttrData.GetAddADp(0f, 0) * level);
                PlayerData.MAttackAddition += (int)(UPConfig.m_AttrData.GetAddMDp(0f, 0) * level);
                PlayerData.Criticle += UPConfig.m_AttrData.GetAddCri(0f, 0) * level;
                PlayerData.Point += UPConfig.m_AttrData.GetAddPow(0f, 0) * level;
                PlayerData.BackAttackPoint += (UPConfig.m_AttrData.GetAddBackHitPow(0f, 0) * level);
                PlayerData.CrackPoint += (UPConfig.m_AttrData.GetAddCrackPow(0f, 0) * level);
                PlayerData.AttackFireAddition += (UPConfig.m_AttrData.GetAddFireDam(0f, 0) * level);
                PlayerData.AttackIceAddition += (UPConfig.m_AttrData.GetAddIceDam(0f, 0) * level);
                PlayerData.AttackPoisonAddition += (UPConfig.m_AttrData.GetAddPoisonDam(0f, 0) * level);
                PlayerData.DefenceFireAddition += (UPConfig.m_AttrData.GetAddFireErd(0f, 0) * level);
                PlayerData.DefenceIceAddition += (UPConfig.m_AttrData.GetAddIceErd(0f, 0) * level);
                PlayerData.DefencePoisonAddition += (UPConfig.m_AttrData.GetAddPoisonErd(0f, 0) * level);
                PlayerData.IgnoreDamage += (UPConfig.m_AttrData.GetAddRealDamage(0f, 0) * level);
                PlayerData.DamageResist += (UPConfig.m_AttrData.GetAddDamageResist(0f, 0) * level);
                PlayerData.AntiCriticle += (UPConfig.m_AttrData.GetAddADefenceStrike(0f, 0) * level);
                PlayerData.AntiBackAttack += (UPConfig.m_AttrData.GetAddMDefenceStrike(0f, 0) * level);
                PlayerData.AntiCrackPoint += (int)(UPConfig.m_AttrData.GetAddADefenceReduce(0f, 0) * level);
                PlayerData.Dodge += (int)(UPConfig.m_AttrData.GetAddMDefenceReduce(0f, 0) * level);
                PlayerData.AntiLuck += (UPConfig.m_AttrData.GetAddBlockStrike(0f, 0) * level);
                PlayerData.PvpDamage += (UPConfig.m_AttrData.GetAddPvpDamage(0f, 0) * level);
                PlayerData.PvpHp += (UPConfig.m_AttrData.GetAddPvpHp(0f, 0) * level);
            }

            return PlayerData;
        }

        /// <summary>
        /// 计算装备战斗力
        /// </summary>
        /// <param name="PlayerData"></param>
        /// <param name="RefreshType"></param>
        /// <param name="itemlist"></param>
        /// <param name="crossPvp"></param>
        private void CalcItemsAttr(DataForFightScoreCalc PlayerData, DataType RefreshType, List<ItemDataInfo> itemlist,
            bool crossPvp = false)
        {
            // Adds the attributes of each non-null item into PlayerData. Anything is added only
            // when crossPvp is true and the item counts (a legacy must be unlocked), and every
            // caller in this class passes true. For each counted item it gathers the random
            // property config and, for enhance stars, the star config and up to five extra
            // property configs. It then passes these, together with the running field values, to
            // the CalcPlayerBaseAttribute helpers.
            foreach (ItemDataInfo item in itemlist)
            {
                if (item != null)
                {
                    // Counting the item is the default; only legacies can turn it off.
                    bool isCalcUnLock = true;

                    if (DataType.ET_XSOUL == RefreshType)
                    {
                        // ET_XSOUL items are scored one level lower and are put back at the end of
                        // this iteration; the xsoul list from XSoulInfoToList holds copies, so the
                        // change stays on them.
                        item.Level -= 1;
                    }
                    else if (DataType.ET_LEGACY == RefreshType)
                    {
                        // A locked legacy sets isCalcUnLock to false and adds nothing, although
                        // the loop still visits it.
                        isCalcUnLock = item.IsUnlock;
                    }

                    // With crossPvp false nothing is added for any item, while the ET_XSOUL level
                    // change above and its undo below still run.
                    if (crossPvp)
                    {
                        if (isCalcUnLock)
                        {
                            AppendAttributeConfig appendAttributeConfig = null;
                            // A RandomProperty of 0 or less means there is no extra property;
                            // otherwise that config's values are added on top of the item's own
                            // values in each helper.
                            if (item.RandomProperty > 0)
                            {
                                appendAttributeConfig =
                                    AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(item
                                        .RandomProperty);
                            }

                            EquipmentUpgradeStarConfig mylevStarextraConfig = null;
                            // Built for every item, even one without enhance stars, so the helpers
                            // can loop over it without a null check; it stays empty when there is
                            // no star config.
                            List<AppendAttributeConfig> enhanceExtraPropArrList =
                                new List<AppendAttributeConfig>();
                            // The star config is looked up by enhance star level, wear part and
                            // the config's m_UpgradeStar, so item.ItemConfig must be set for any
                            // item that has enhance stars.
                            if (item.EnhanceStarLevel > 0)
                            {
                                mylevStarextraConfig =
                                    EquipmentUpgradeStarConfigProvider.Instance.GetDataByMultiCondtions(
                                        item.EnhanceStarLevel, item.ItemConfig.m_WearParts, item.ItemConfig.m_UpgradeStar);
                                if (mylevStarextraConfig != null)
                                {
                                    // Exactly five extra property ids are read. An id of 0 marks
                                    // an empty entry and ids without a config are dropped, so the
                                    // list ends up with zero to five configs.
                                    for (int i = 0; i < 5; ++i)
                                    {
                                        if (mylevStarextraConfig.m_EnhanceExtraPropArr[i] != 0)
                                        {
                                            AppendAttributeConfig appendconfig =
                                                AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(
                                                    mylevStarextraConfig.m_EnhanceExtraPropArr[i]);
                                            if (appendconfig != null)
                                            {
                                                enhanceExtraPropArrList.Add(appendconfig);
                                            }
                                        }
                                    }
                                }
                            }
                            // Each helper receives the current total of its field as the original
                            // value. Integer fields are truncated per item, so two items that each
                            // give 3.7 HpMax add 6, not 7.
                            PlayerData.HpMax += (int)CalcPlayerBaseAttribute(item, PlayerData.HpMax,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.EpMax += (int)CalcPlayerBaseAttribute2(item, PlayerData.EpMax,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.Ad += (int)CalcPlayerBaseAttribute3(item, PlayerData.Ad, PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.AAttackAddition += (int)CalcPlayerBaseAttribute4(item,
                                PlayerData.AAttackAddition, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.MAttackAddition += (int)CalcPlayerBaseAttribute5(item,
                                PlayerData.MAttackAddition, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.Criticle += CalcPlayerBaseAttribute6(item, PlayerData.Criticle,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.Point += CalcPlayerBaseAttribute7(item, PlayerData.Point,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.BackAttackPoint += CalcPlayerBaseAttribute8(item,
                                PlayerData.BackAttackPoint, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.CrackPoint += CalcPlayerBaseAttribute9(item,
                                PlayerData.CrackPoint, PlayerData.Level, appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.AttackFireAddition += CalcPlayerBaseAttribute10(item,
                                PlayerData.AttackFireAddition,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            // Helper numbers do not follow field order: helpers 10, 12 and 14 give
                            // fire, ice and poison attack, and 11, 13 and 15 give the matching
                            // defence values.
                            PlayerData.AttackIceAddition += CalcPlayerBaseAttribute12(item,
                                PlayerData.AttackIceAddition,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.AttackPoisonAddition += CalcPlayerBaseAttribute14(item,
                                PlayerData.AttackPoisonAddition, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.DefenceFireAddition += CalcPlayerBaseAttribute11(item,
                                PlayerData.DefenceFireAddition, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.DefenceIceAddition += CalcPlayerBaseAttribute13(item,
                                PlayerData.DefenceIceAddition,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.DefencePoisonAddition += CalcPlayerBaseAttribute15(item,
                                PlayerData.DefencePoisonAddition,
                                PlayerData.Level, appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.IgnoreDamage += CalcPlayerBaseAttribute16(item, PlayerData.IgnoreDamage,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.DamageResist += CalcPlayerBaseAttribute17(item, PlayerData.DamageResist,
                                PlayerData.Level, appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.AntiCriticle += CalcPlayerBaseAttribute18(item, PlayerData.AntiCriticle,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.AntiBackAttack += CalcPlayerBaseAttribute19(item,
                                PlayerData.AntiBackAttack, PlayerData.Level, appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            // AntiCrackPoint and Dodge are int fields, so their float results are
                            // truncated per item, as HpMax is.
                            PlayerData.AntiCrackPoint += (int)CalcPlayerBaseAttribute20(item,
                                PlayerData.AntiCrackPoint, PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig,
                                enhanceExtraPropArrList);
                            PlayerData.Dodge += (int)CalcPlayerBaseAttribute21(item, PlayerData.Dodge,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.AntiLuck += CalcPlayerBaseAttribute22(item, PlayerData.AntiLuck,
                                PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.PvpDamage += CalcPlayerBaseAttribute23(item,
                                PlayerData.PvpDamage, PlayerData.Level,
                                appendAttributeConfig,
                                mylevStarextraConfig, enhanceExtraPropArrList);
                            PlayerData.PvpHp += CalcPlayerBaseAttribute24(item,
                                PlayerData.PvpHp, PlayerData.Level,
                                appendAttributeConfig, mylevStarextraConfig, enhanceExtraPropArrList);
                        }
                    }

                    // Undoes the level decrease from the top of the loop, whether or not the item
                    // was counted.
                    if (DataType.ET_XSOUL == RefreshType)
                    {
                        item.Level += 1;
                    }
                }
            }
        }

        //计算强化加成
        private void CalculateEquipmentStrengthFromEquiplist(DataForFightScoreCalc PlayerData, List<int> equipLevels)
        {
            // Adds the append attributes linked from refine configs, with one lookup per slot. The
            // key combines slot index and refine level as index times 10 plus level, so slot 2 at
            // level 7 looks up 27; the pairs map to different keys only while levels stay within 0
            // to 9. A missing config, or a link of 0 or less, adds nothing.
            if (null == equipLevels)
            {
                return;
            }

            // Index i of equipLevels is the refine slot, so the list must keep one entry per slot,
            // including empty ones.
            for (int i = 0; i < equipLevels.Count; ++i)
            {
                int key = i * 10 + equipLevels[i];
                RefineEquipConfig strengthenConfig = RefineEquipConfigProvider.Instance.GetRefineEquipConfig(key);
                if (null != strengthenConfig)
                {
                    if (strengthenConfig.m_AppendAttributeConfigLink > 0)
                    {
                        AppendAttributeConfig appendAttributeConfig =
                            AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(strengthenConfig
                                .m_AppendAttributeConfigLink);
                        if (appendAttributeConfig != null)
                        {
                            // Each getter receives the running total and the player level, so
                            // refine bonuses see everything added before this step.
                            PlayerData.HpMax += (int)appendAttributeConfig.GetAddHpMax(PlayerData.HpMax,
                                PlayerData.Level);
                            PlayerData.EpMax += (int)appendAttributeConfig.GetAddEpMax(PlayerData.EpMax,
                                PlayerData.Level);
                            PlayerData.Ad += (int)appendAttributeConfig.GetAddAd(PlayerData.Ad, PlayerData.Level);
                            PlayerData.AAttackAddition += (int)appendAttributeConfig.GetAddADp(
                                PlayerData.AAttackAddition, PlayerData.Level);
                            PlayerData.MAttackAddition += (int)appendAttributeConfig.GetAddMDp(
                                PlayerData.MAttackAddition, PlayerData.Level);
                            PlayerData.Criticle += appendAttributeConfig.GetAddCri(PlayerData.Criticle,
                                PlayerData.Level);
                            PlayerData.Point += appendAttributeConfig.GetAddPow(PlayerData.Point,
                                PlayerData.Level);
                            PlayerData.BackAttackPoint += appendAttributeConfig.GetAddBackHitPow(
                                PlayerData.BackAttackPoint, PlayerData.Level);
                            PlayerData.CrackPoint += appendAttributeConfig.GetAddCrackPow(PlayerData.CrackPoint,
                                PlayerData.Level);
                            PlayerData.AttackFireAddition += appendAttributeConfig.GetAddFireDam(
                                PlayerData.AttackFireAddition, PlayerData.Level);
                            PlayerData.AttackIceAddition += appendAttributeConfig.GetAddIceDam(
                                PlayerData.AttackIceAddition, PlayerData.Level);
                            PlayerData.AttackPoisonAddition += appendAttributeConfig.GetAddPoisonDam(
                                PlayerData.AttackPoisonAddition,
                                PlayerData.Level);
                            PlayerData.DefenceFireAddition += appendAttributeConfig.GetAddFireErd(
                                PlayerData.DefenceFireAddition,
                                PlayerData.Level);
                            PlayerData.DefenceIceAddition += appendAttributeConfig.GetAddIceErd(
                                PlayerData.DefenceIceAddition, PlayerData.Level);
                            PlayerData.DefencePoisonAddition += appendAttributeConfig.GetAddPoisonErd(
                                PlayerData.DefencePoisonAddition, PlayerData.Level);
                            PlayerData.IgnoreDamage += appendAttributeConfig.GetAddRealDamage(PlayerData.IgnoreDamage,
                                PlayerData.Level);
                            PlayerData.DamageResist += appendAttributeConfig.GetAddDamageResist(
                                PlayerData.DamageResist,
                                PlayerData.Level);
                            PlayerData.AntiCriticle += appendAttributeConfig.GetAddADefenceStrike(
                                PlayerData.AntiCriticle,
                                PlayerData.Level);
                            PlayerData.AntiBackAttack += appendAttributeConfig.GetAddMDefenceStrike(
                                PlayerData.AntiBackAttack,
                                PlayerData.Level);
                            PlayerData.AntiCrackPoint += (int)appendAttributeConfig.GetAddADefenceReduce(
                                PlayerData.AntiCrackPoint,
                                PlayerData.Level);
                            PlayerData.Dodge += (int)appendAttributeConfig.GetAddMDefenceReduce(PlayerData.Dodge,
                                PlayerData.Level);
                            PlayerData.AntiLuck += appendAttributeConfig.GetAddBlockStrike(PlayerData.AntiLuck,
                                PlayerData.Level);
                            PlayerData.PvpDamage +=
                                appendAttributeConfig.GetAddPvpDamage(PlayerData.PvpDamage,
                                    PlayerData.Level);
                            PlayerData.PvpHp +=
                                appendAttributeConfig.GetAddPvpHp(PlayerData.PvpHp,
                                    PlayerData.Level);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Turns the refine array into a list of levels with one entry per slot. A null entry
        /// becomes level 0 so that later entries keep their index, which the key in
        /// CalculateEquipmentStrengthFromEquiplist depends on. A null array gives an empty list.
        /// </summary>
        private List<int> RefineDataConvert(RefineInfo[] RefineArray)
        {
            List<int> list = new List<int>();
            list.Clear();
            if (RefineArray == null)
            {
                return list;
            }

            for (int i = 0; i < RefineArray.Length; ++i)
            {
                RefineInfo item = RefineArray[i];
                int index = item != null ? item.Level : 0;
                list.Add(index);
            }

            return list;
        }

        /// <summary>
        ///  计算宠物属性战斗力
        /// </summary>
        /// <param name="PlayerData"></param>
        /// <param name="partner"></param>
        private DataForFightScoreCalc CalcScoreFromPartner(DataForFightScoreCalc PlayerData, PartnerInfo partner)
        {
            // Builds a separate total for one active partner from the append config id the partner
            // reports, reading the player's current totals as the original values. Only HpMax
            // through DamageResist are filled, while AntiCriticle through PvpHp stay 0. A null
            // partner or a missing config returns an all-zero total, which AddAttr adds as no
            // change.
            DataForFightScoreCalc PartnerScore = new DataForFightScoreCalc();
            if (partner == null)
            {
                return PartnerScore;
            }

            // 宠物
            AppendAttributeConfig config =
                AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(partner.GetAppendAttrConfigId());
            if (null != config)
            {
                PartnerScore.HpMax = (int)config.GetAddHpMax(PlayerData.HpMax, PlayerData.Level);
                PartnerScore.EpMax += (int)config.GetAddEpMax(PlayerData.EpMax, PlayerData.Level);
                PartnerScore.Ad += (int)config.GetAddAd(PlayerData.Ad, PlayerData.Level);
                PartnerScore.AAttackAddition += (int)config.GetAddADp(PlayerData.AAttackAddition, PlayerData.Level);
                PartnerScore.MAttackAddition += (int)config.GetAddMDp(PlayerData.MAttackAddition, PlayerData.Level);
                PartnerScore.Criticle += config.GetAddCri(PlayerData.Criticle, PlayerData.Level);
                PartnerScore.Point += config.GetAddPow(PlayerData.Point, PlayerData.Level);
                PartnerScore.BackAttackPoint += config.GetAddBackHitPow(PlayerData.BackAttackPoint,
                    PlayerData.Level);
                PartnerScore.CrackPoint += config.GetAddCrackPow(PlayerData.CrackPoint, PlayerData.Level);
                PartnerScore.AttackFireAddition += config.GetAddFireDam(PlayerData.AttackFireAddition,
                    PlayerData.Level);
                PartnerScore.AttackIceAddition += config.GetAddIceDam(PlayerData.AttackIceAddition, PlayerData.Level);
                PartnerScore.AttackPoisonAddition += config.GetAddPoisonDam(PlayerData.AttackPoisonAddition,
                    PlayerData.Level);
                PartnerScore.DefenceFireAddition += config.GetAddFireErd(PlayerData.DefenceFireAddition,
                    PlayerData.Level);
                PartnerScore.DefenceIceAddition += config.GetAddIceErd(PlayerData.DefenceIceAddition,
                    PlayerData.Level);
                PartnerScore.DefencePoisonAddition += config.GetAddPoisonErd(PlayerData.DefencePoisonAddition,
                    PlayerData.Level);
                PartnerScore.IgnoreDamage += config.GetAddRealDamage(PlayerData.IgnoreDamage, PlayerData.Level);
                PartnerScore.DamageResist += config.GetAddDamageResist(PlayerData.DamageResist,
                    PlayerData.Level);
            }

            return PartnerScore;
        }

        #region 属性计算辅助

        /// <summary>
        /// Returns the HpMax that one item adds. It sums the item config's value at the item's own
        /// level and the random property config's value. When a star config exists, it also adds
        /// the item config value again times m_EnhanceRate, plus each extra star property. For
        /// example, a base of 100, a random property of 20, a rate of 0.1 and one extra of 15 give
        /// 100 + 20 + 10 + 15 = 145. The random property value counts only when the item has a
        /// config. Only this helper returns 0 for a null item; the others need a non-null item.
        /// </summary>
        private float CalcPlayerBaseAttribute(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item == null)
            {
                return add;
            }

            if (item.ItemConfig != null)
            {
                // Only helpers 1 to 5 pass the item's own Level here; the append and extra star
                // configs are always read with the player's level.
                add += item.ItemConfig.m_AttrData.GetAddHpMax(original, level, item.Level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddHpMax(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                // The enhance rate scales only the item config value: a rate of 0.2 on a base of
                // 100 adds 20 more, whatever the random property gives.
                add += item.ItemConfig.m_AttrData.GetAddHpMax(original, level, item.Level) *
                       enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddHpMax(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Same four-part sum as CalcPlayerBaseAttribute, for EpMax, with the item level passed to
        /// the item config getter.
        /// </summary>
        private float CalcPlayerBaseAttribute2(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddEpMax(original, level, item.Level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddEpMax(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddEpMax(original, level, item.Level) *
                       enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddEpMax(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Ad version. Helpers 1 to 5 pass item.Level as a third argument to the item config, while
        /// helpers 6 onward call the two-argument getters, so only these five read the item's own
        /// level.
        /// </summary>
        private float CalcPlayerBaseAttribute3(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddAd(original, level, item.Level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddAd(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddAd(original, level, item.Level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddAd(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// AAttackAddition version of the same sum; the star rate multiplies only the item config
        /// value, not the random property value.
        /// </summary>
        private float CalcPlayerBaseAttribute4(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADp(original, level, item.Level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddADp(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADp(original, level, item.Level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddADp(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// MAttackAddition version; each extra star property is added once, at the full value its
        /// config returns.
        /// </summary>
        private float CalcPlayerBaseAttribute5(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDp(original, level, item.Level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddMDp(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDp(original, level, item.Level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddMDp(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Criticle version. From here on the item config getter receives only the original value
        /// and the player level, so an item's Level does not enter these fields through the item
        /// config.
        /// </summary>
        private float CalcPlayerBaseAttribute6(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddCri(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddCri(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddCri(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddCri(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Point version; its results feed PlayerData.Point, of which CalcFightScore scores only
        /// the part above the base value.
        /// </summary>
        private float CalcPlayerBaseAttribute7(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPow(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddPow(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPow(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddPow(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// BackAttackPoint version; as with Point and CrackPoint, only the gain over the base is
        /// scored.
        /// </summary>
        private float CalcPlayerBaseAttribute8(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddBackHitPow(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddBackHitPow(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddBackHitPow(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddBackHitPow(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// CrackPoint version, with the same four-part sum and scored only above the base value.
        /// </summary>
        private float CalcPlayerBaseAttribute9(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddCrackPow(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddCrackPow(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddCrackPow(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddCrackPow(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Fire attack version; fire defence is helper 11.
        /// </summary>
        private float CalcPlayerBaseAttribute10(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddFireDam(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddFireDam(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddFireDam(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddFireDam(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Fire defence version, fed into DefenceFireAddition.
        /// </summary>
        private float CalcPlayerBaseAttribute11(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddFireErd(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddFireErd(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddFireErd(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddFireErd(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Ice attack version; ice defence is helper 13.
        /// </summary>
        private float CalcPlayerBaseAttribute12(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddIceDam(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddIceDam(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddIceDam(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddIceDam(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Ice defence version, fed into DefenceIceAddition.
        /// </summary>
        private float CalcPlayerBaseAttribute13(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddIceErd(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddIceErd(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddIceErd(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddIceErd(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Poison attack version; poison defence is helper 15.
        /// </summary>
        private float CalcPlayerBaseAttribute14(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPoisonDam(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddPoisonDam(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPoisonDam(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddPoisonDam(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Poison defence version, fed into DefencePoisonAddition.
        /// </summary>
        private float CalcPlayerBaseAttribute15(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPoisonErd(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddPoisonErd(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPoisonErd(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddPoisonErd(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// IgnoreDamage version. When the item has a strength level, it also adds m_IgnoreDamage
        /// from the strength grid config, looked up by strength level and wear part.
        /// </summary>
        private float CalcPlayerBaseAttribute16(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddRealDamage(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddRealDamage(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddRealDamage(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddRealDamage(original, level);
                    }
                }
            }

            // This strength bonus is added even without a star config, and it is the same value
            // CalculateIgnoreDamageFromStrength returns for the item.
            if (item.StrengthLevel > 0)
            {
                EquipmentGridEnhanceConfig Config =
                    EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(item.StrengthLevel,
                        item.ItemConfig.m_WearParts);
                if (Config != null)
                {
                    // A strength level above 0 needs item.ItemConfig for the wear part used in the
                    // lookup above.
                    add += Config.m_IgnoreDamage;
                }
            }

            return add;
        }

        /// <summary>
        /// DamageResist version; it adds m_FinalDamageReduceRate from the strength grid config in
        /// the same way helper 16 adds m_IgnoreDamage.
        /// </summary>
        private float CalcPlayerBaseAttribute17(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddDamageResist(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddDamageResist(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddDamageResist(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddDamageResist(original, level);
                    }
                }
            }

            if (item.StrengthLevel > 0)
            {
                EquipmentGridEnhanceConfig Config =
                    EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(item.StrengthLevel,
                        item.ItemConfig.m_WearParts);
                if (Config != null)
                {
                    add += Config.m_FinalDamageReduceRate;
                }
            }

            return add;
        }

        /// <summary>
        /// AntiCriticle version, with the plain four-part sum and no strength bonus.
        /// </summary>
        private float CalcPlayerBaseAttribute18(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADefenceStrike(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddADefenceStrike(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADefenceStrike(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddADefenceStrike(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// AntiBackAttack version, with the plain four-part sum.
        /// </summary>
        private float CalcPlayerBaseAttribute19(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDefenceStrike(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddMDefenceStrike(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDefenceStrike(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddMDefenceStrike(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// AntiCrackPoint version; CalcItemsAttr truncates the float result because the field is an
        /// int.
        /// </summary>
        private float CalcPlayerBaseAttribute20(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig,
            List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADefenceReduce(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddADefenceReduce(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddADefenceReduce(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddADefenceReduce(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// Dodge version; the caller truncates it as it does AntiCrackPoint.
        /// </summary>
        private float CalcPlayerBaseAttribute21(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDefenceReduce(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddMDefenceReduce(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddMDefenceReduce(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddMDefenceReduce(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// AntiLuck version, with the plain four-part sum.
        /// </summary>
        private float CalcPlayerBaseAttribute22(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddBlockStrike(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddBlockStrike(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddBlockStrike(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddBlockStrike(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// PvpDamage version, with the plain four-part sum.
        /// </summary>
        private float CalcPlayerBaseAttribute23(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPvpDamage(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddPvpDamage(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPvpDamage(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddPvpDamage(original, level);
                    }
                }
            }

            return add;
        }

        /// <summary>
        /// PvpHp version, which fills the last field passed to CalcAttributeScore.
        /// </summary>
        private float CalcPlayerBaseAttribute24(ItemDataInfo item, float original, int level,
            AppendAttributeConfig appendAttributeConfig,
            EquipmentUpgradeStarConfig enhanceConfig, List<AppendAttributeConfig> enhanceExtraPropArrList)
        {
            float add = 0f;
            if (item.ItemConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPvpHp(original, level);
                if (appendAttributeConfig != null)
                {
                    add += appendAttributeConfig.GetAddPvpHp(original, level);
                }
            }

            if (enhanceConfig != null)
            {
                add += item.ItemConfig.m_AttrData.GetAddPvpHp(original, level) * enhanceConfig.m_EnhanceRate;
                for (int i = 0; i < enhanceExtraPropArrList.Count; ++i)
                {
                    if (enhanceExtraPropArrList[i] != null)
                    {
                        add += enhanceExtraPropArrList[i].GetAddPvpHp(original, level);
                    }
                }
            }

            return add;
        }

        #endregion

        #region 装备(119属性)特殊处理

        /// <summary>
        /// Returns whether the first item in the list with the given id is unlocked, or false when
        /// no item has that id. Later items with the same id are not checked, so an unlocked
        /// duplicate after a locked one still gives false.
        /// </summary>
        private bool ItemCanTakeMagicPlace(List<ItemDataInfo> seven, int ConfigItemID)
        {
            ItemDataInfo itemFluency = null;
            foreach (ItemDataInfo item in seven)
            {
                if (item != null)
                {
                    if (item.ItemId == ConfigItemID)
                    {
                        itemFluency = item;
                        break;
                    }
                }
            }

            if (itemFluency == null)
            {
                return false;
            }

            return itemFluency.IsUnlock;
        }

        /// <summary>
        /// Builds placeholder items for legacy combination bonuses. For each legacy whose complex
        /// config has a positive Property, both peer legacies m_PeerA and m_PeerB must be present
        /// and unlocked. When they are, an item at level 1 carrying Property as its RandomProperty
        /// is added, so CalcItemsAttr applies that property's append config. The legacy that owns
        /// the config is not itself checked for IsUnlock.
        /// </summary>
        private List<ItemDataInfo> CalcAlchemyList(List<ItemDataInfo> seven)
        {
            List<ItemDataInfo> vec = new List<ItemDataInfo>();
            foreach (ItemDataInfo item in seven)
            {
                if (item != null)
                {
                    LegacyComplexAttrConfig itemConfig =
                        LegacyComplexAttrConfigProvider.Instance.GetLegacyComplexAttrConfig(item.ItemId);
                    if (itemConfig != null && itemConfig.Property > 0)
                    {
                        // Both peers are checked against the same legacy list, so one peer that is
                        // locked or absent is enough to withhold the bonus.
                        if (ItemCanTakeMagicPlace(seven, itemConfig.m_PeerA) &&
                            ItemCanTakeMagicPlace(seven, itemConfig.m_PeerB))
                        {
                            // Only Level, ItemNum and RandomProperty are set on this item; the
                            // bonus comes through RandomProperty.
                            ItemDataInfo itemdataInfo = new ItemDataInfo(0);
                            itemdataInfo.Level = 1;
                            itemdataInfo.ItemNum = 1;
                            itemdataInfo.RandomProperty = itemConfig.Property;
                            vec.Add(itemdataInfo);
                        }
                    }
                }
            }

            return vec;
        }

        /// <summary>
        /// Counts worn items per set id over the first 12 slots. Then, for each set with n pieces
        /// worn, it emits one item for each PieceList entry 0 to n-1 whose value is positive. For
        /// example, three items of set 7 give an OwnNum of 3, so PieceList[0], [1] and [2] are
        /// considered; PieceList needs at least as many entries as pieces worn.
        /// </summary>
        private List<ItemDataInfo> CalcEquipSet(ItemDataInfo[] items)
        {
            Dictionary<int, SetsInfo> mSetMap = new Dictionary<int, SetsInfo>();
            mSetMap.Clear();
            // items needs at least 12 entries; items with id 0 or less, without a config, or
            // without a set are ignored.
            for (int i = 0; i < 12; ++i)
            {
                if (items[i] != null && items[i].ItemId > 0)
                {
                    if (items[i].ItemConfig != null)
                    {
                        if (items[i].ItemConfig.m_Sets > 0)
                        {
                            int setId = items[i].ItemConfig.m_Sets;
                            SetsInfo curSetData = null;
                            // A set already seen has its worn count raised by one; the first item
                            // of a set creates its entry with a count of 1.
                            if (mSetMap.TryGetValue(setId, out curSetData))
                            {
                                curSetData.OwnNum += 1;
                                mSetMap[setId] = curSetData;
                            }
                            else
                            {
                                SetsInfo newSetData = new SetsInfo();
                                newSetData.SetsId = setId;
                                newSetData.OwnNum = 1;
                                mSetMap.Add(setId, newSetData);
                            }
                        }
                    }
                }
            }

            List<ItemDataInfo> vec = new List<ItemDataInfo>();
            foreach (KeyValuePair<int, SetsInfo> iter in mSetMap)
            {
                SetsInfo setInfo = iter.Value;
                if (setInfo != null)
                {
                    SetsConfig setConfig = SetsConfigProvider.Instance.GetSetsConfig(setInfo.SetsId);
                    if (setConfig != null && (null != setConfig.PieceList))
                    {
                        for (int i = 0; i < setInfo.OwnNum; ++i)
                        {
                            // Entries of 0 or less in PieceList are skipped, so some piece counts
                            // add nothing for a set.
                            if (setConfig.PieceList[i] > 0)
                            {
                                // The piece value is passed to the constructor, the id is then
                                // replaced by a fixed id, and the item is kept only when it then
                                // has an ItemConfig.
                                ItemDataInfo tempItem = new ItemDataInfo(setConfig.PieceList[i]);
                                tempItem.ItemId = 101080;
                                if (tempItem.ItemConfig != null)
                                {
                                    vec.Add(tempItem);
                                }
                            }
                        }
                    }
                }
            }

            return vec;
        }

        /// <summary>
        /// Sums the flat m_MagicScore of every magic that has a config on the LobbyClient current
        /// role; returns 0 when there is no role or no Magics.
        /// </summary>
        private int CalculateMagicsScore()
        {
            int score = 0;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null || null == role.Magics)
            {
                return score;
            }

            int size = role.Magics.Length;
            for (int i = 0; i < size; ++i)
            {
                if (null != role.Magics[i] && null != role.Magics[i].ItemConfig)
                {
                    ItemConfig itemConfig = role.Magics[i].ItemConfig;
                    score += itemConfig.m_MagicScore;
                }
            }

            return score;
        }

        /// <summary>
        /// Sums ShowScore for each skill on the LobbyClient current role whose Postions.Presets[0]
        /// is above 0; skills without logic data add nothing, and a missing role or empty list
        /// gives 0.
        /// </summary>
        private int CalculateSkillsScore()
        {
            int score = 0;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (role == null)
            {
                return score;
            }

            List<SkillInfo> checkSkillInfos = role.SkillInfos;
            if (null != checkSkillInfos && checkSkillInfos.Count > 0)
            {
                foreach (SkillInfo skillinfo in checkSkillInfos)
                {
                    if (skillinfo.Postions.Presets[0] > 0)
                    {
                        SkillLogicData skillData =
                            SkillLogicDataProvider.Instance.GetSkillLogicData(skillinfo.SkillId);
                        if (skillData != null)
                        {
                            score += skillData.ShowScore;
                        }
                    }
                }
            }

            return score;
        }

        /// <summary>
        /// Strength bonus to IgnoreDamage for one item: m_IgnoreDamage from the grid config for its
        /// strength level and wear part. It gives 0 for a null item, a strength level of 0 or less,
        /// or a missing config. CalcEquipmentStrengthFightScore uses it.
        /// </summary>
        private float CalculateIgnoreDamageFromStrength(ItemDataInfo item)
        {
            float add = 0f;
            if (item == null)
            {
                return add;
            }

            if (item.StrengthLevel > 0)
            {
                EquipmentGridEnhanceConfig Config =
                    EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(item.StrengthLevel,
                        item.ItemConfig.m_WearParts);
                if (Config != null)
                {
                    add += Config.m_IgnoreDamage;
                }
            }

            return add;
        }

        /// <summary>
        /// Same lookup as CalculateIgnoreDamageFromStrength, but returns m_FinalDamageReduceRate;
        /// being static and internal, it can be called within the assembly without the instance.
        /// </summary>
        internal static float CalculateDamageResistFromStrength(ItemDataInfo item)
        {
            float add = 0f;
            if (item == null)
            {
                return add;
            }

            if (item.StrengthLevel > 0)
            {
                EquipmentGridEnhanceConfig Config =
                    EquipmentGridEnhanceConfigProvider.Instance.GetDataByMultiCondtions(item.StrengthLevel,
                        item.ItemConfig.m_WearParts);
                if (Config != null)
                {
                    add += Config.m_FinalDamageReduceRate;
                }
            }

            return add;
        }

        #endregion

        #region 获取信息辅助

        /// <summary>
        /// Turns the three dressed fashion slots into items with only ItemId set and RandomProperty
        /// 0, so each one counts only through its item config. Undressed slots are skipped, and a
        /// null role or null FashionList gives an empty list.
        /// </summary>
        internal static List<ItemDataInfo> RoleToFashionList(RoleInfo role)
        {
            List<ItemDataInfo> vec = new List<ItemDataInfo>();
            if (role == null || role.FashionList == null)
            {
                return vec;
            }

            for (int i = 0; i < 3; i++)
            {
                // The loop index is cast to FashionInfo.EnumFashionIndex, so indices 0, 1 and 2
                // are read.
                FashionDataInfo fashionData = role.FashionDressedByEnumIdx((FashionInfo.EnumFashionIndex)i);
                if (fashionData != null)
                {
                    ItemDataInfo itemObj = new ItemDataInfo(0);
                    itemObj.ItemId = fashionData.ItemID;
                    itemObj.RandomProperty = 0;
                    vec.Add(itemObj);
                }
            }

            return vec;
        }

        /// <summary>
        /// Turns a list of fashions into items that have only the item id set and no random
        /// property, skipping null entries.
        /// </summary>
        private List<ItemDataInfo> FashionList2ItemDataInfoList(List<FashionDataInfo> item_array)
        {
            List<ItemDataInfo> item_array_Tm = new List<ItemDataInfo>();
            foreach (FashionDataInfo fashion in item_array)
            {
                if (fashion != null)
                {
                    ItemDataInfo itmeDataInfo = new ItemDataInfo(0);
                    itmeDataInfo.ItemId = fashion.ItemID;
                    itmeDataInfo.RandomProperty = 0;
                    item_array_Tm.Add(itmeDataInfo);
                }
            }

            return item_array_Tm;
        }

        /// <summary>
        /// Copies each xsoul part's item id, random property, level and experience into a new item,
        /// and skips parts without info. Because these are copies, the level change that ET_XSOUL
        /// makes in CalcItemsAttr stays on them.
        /// </summary>
        private List<ItemDataInfo> XSoulInfoToList(XSoulInfo<XSoulPartInfo> xsoul)
        {
            List<ItemDataInfo> xsoulList = new List<ItemDataInfo>();
            xsoulList.Clear();
            // The part data is enumerated while holding xsoul.Lock.
            lock (xsoul.Lock)
            {
                foreach (KeyValuePair<XSoulPart, XSoulPartInfo> ePair in xsoul.GetAllXSoulPartData())
                {
                    XSoulPartInfo info = ePair.Value;
                    if (info != null)
                    {
                        ItemDataInfo itemData = new ItemDataInfo(0);
                        itemData.ItemId = info.XSoulPartItem.ItemId;
                        itemData.RandomProperty = info.XSoulPartItem.RandomProperty;
                        itemData.Level = info.XSoulPartItem.Level;
                        itemData.Experience = info.XSoulPartItem.Experience;
                        xsoulList.Add(itemData);
                    }
                }
            }

            return xsoulList;
        }

        /// <summary>
        /// Copies each non-null item into a new ItemDataInfo with ItemId, RandomProperty, Level,
        /// IsUnlock, EnhanceStarLevel and StrengthLevel; other fields keep the constructor's
        /// values. Working on copies lets CalcItemsAttr change Level without touching the role's
        /// own items.
        /// </summary>
        private List<ItemDataInfo> ItemDataInfoArray2List(ItemDataInfo[] item_array)
        {
            List<ItemDataInfo> item_array_Tm = new List<ItemDataInfo>();
            // Null slots are dropped, so list positions do not match array indices; callers only
            // iterate the list or search it by id.
            foreach (ItemDataInfo item in item_array)
            {
                if (item != null)
                {
                    ItemDataInfo itmeDataInfo = new ItemDataInfo(0);
                    itmeDataInfo.ItemId = item.ItemId;
                    itmeDataInfo.RandomProperty = item.RandomProperty;
                    itmeDataInfo.Level = item.Level;
                    itmeDataInfo.IsUnlock = item.IsUnlock;
                    itmeDataInfo.EnhanceStarLevel = item.EnhanceStarLevel;
                    itmeDataInfo.StrengthLevel = item.StrengthLevel;
                    item_array_Tm.Add(itmeDataInfo);
                }
            }

            return item_array_Tm;
        }

        /// <summary>
        /// Maps a medal id to its item through the VIP medal config and the item config. Returns
        /// one item at level 1 with no random property, or an empty list when either config is
        /// missing or the medal's item id is 0 or less.
        /// </summary>
        private List<ItemDataInfo> VipMedalConvert(int medalId)
        {
            List<ItemDataInfo> item_array_Tm = new List<ItemDataInfo>();
            VipMedalConfig cfg = VipMedalConfigProvider.Instance.GetVipMedalConfig(medalId);
            if (null != cfg && cfg.m_ItemId > 0)
            {
                ItemConfig itemCfg = ItemConfigProvider.Instance.GetItemConfig(cfg.m_ItemId);
                if (itemCfg != null)
                {
                    ItemDataInfo itmeDataInfo = new ItemDataInfo(0);
                    itmeDataInfo.ItemId = itemCfg.m_ItemId;
                    itmeDataInfo.RandomProperty = 0;
                    itmeDataInfo.Level = 1;
                    itmeDataInfo.ItemNum = 1;
                    item_array_Tm.Add(itmeDataInfo);
                }
            }

            return item_array_Tm;
        }

        /// <summary>
        /// Makes one unlocked item for each non-null talent card, using the card item's id and
        /// level; the slot keys are not used, and IsUnlock is set although the ET_EQUIPMENT path
        /// does not read it.
        /// </summary>
        private List<ItemDataInfo> GetAllTalentCard(Dictionary<EquipSlot, TalentCard> dict)
        {
            List<ItemDataInfo> vec = new List<ItemDataInfo>();
            foreach (KeyValuePair<EquipSlot, TalentCard> each in dict)
            {
                TalentCard card = each.Value;
                if (card != null)
                {
                    ItemDataInfo tempItem = new ItemDataInfo(0);
                    tempItem.ItemId = card.Item.ItemId;
                    tempItem.Level = card.Item.Level;
                    tempItem.IsUnlock = true;
                    vec.Add(tempItem);
                }
            }

            return vec;
        }

        #endregion
    }
}
