/*
 * Builds, places and judges the fighters of arena, talent-dungeon and expedition scenes.
 * CreateArenaRobot turns an ArenaTargetInfo into an AI-driven user by loading its skills, gear,
 * talents and partners, scaling its HP through ApplyArenaCoefficient and CalcVipAreAve, and only
 * then running UserAttrCalculator.Calc. SetupArenaPositions and writePartnerPos put users and
 * partner NPCs on scene units chosen by camp id. SwitchUserToRobot rebuilds the local player as an
 * AI copy from the lobby RoleInfo and restores saved expedition HP. The check methods act on each
 * call, latching flags and comparing ExpeditionPlayerInfo timestamps, where -1 means unset,
 * against TimeUtility.CurTimestamp.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public partial class WorldSystem
    {
        /// <summary>
        /// The two identical half-terms add up to 0.05 + 0.011 * percent, so the result is 12.12276
        /// * (1 + 0.04p) * (1.05 + 0.01286p), computed in double and narrowed to float. Example:
        /// percent 0 gives 12.12276 * 1.05, about 12.729; percent 10 gives 16.9719 * 1.1786, about
        /// 20.003.
        /// </summary>
        internal static float CalcVipAreTk(float percent)
        {
            double result = 12.12276
                * (1.0 + percent * 0.04)
                * (1.0 + 0.0018600000000000003 * percent
                + (1.05 + 0.011000000000000001 * percent - 1.0) * (0.5)
                + (1.05 + 0.011000000000000001 * percent - 1.0) * (0.5)
                );
            return (float)result;
        }

        /// <summary>
        /// 玩家与Ai平均等级
        /// </summary>
        internal float CalcVipAreAve(float userLevel, float aiLevel)
        {
            // The division is in float, so an odd level sum keeps its half: levels 31 and 40
            // average to 35.5, not 35.
            float average = (userLevel + aiLevel) / 2.0f;
            // Same formula as CalcVipAreTk, fed with the average. Example: levels 30 and 40 give
            // 35, so the factors are 2.4 and 1.05 + 0.4501 = 1.5001, and 12.12276 * 2.4 * 1.5001
            // is about 43.645.
            double result = 12.12276
                * (1.0 + average * 0.04)
                * (1.0 + 0.0018600000000000003 * average
                + (1.05 + 0.011000000000000001 * average - 1.0) * (0.5)
                + (1.05 + 0.011000000000000001 * average - 1.0) * (0.5)
                );
            return (float)result;
        }

        /// <summary>
        /// Sets the robot's HP and energy multipliers from the average of the local user's level
        /// and the challenge target's level. CreateArenaRobot calls it after loading gear and
        /// partners and before UserAttrCalculator.Calc.
        /// </summary>
        void ApplyArenaCoefficient(CharacterInfo robotInfo)
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            ArenaTargetInfo tagetArenaTarget = null;
            // The kArena subtype takes its target from ArenaStateInfo; every other subtype reads
            // the talent dungeon's target instead.
            if (roleInfo.PvapSubType == PvapScene_SubType.kArena)
            {
                if (roleInfo.ArenaStateInfo != null)
                {
                    tagetArenaTarget = roleInfo.ArenaStateInfo.ChallengeTarget;
                }
            }
            else
            {
                if (roleInfo.TalentDungeon != null)
                {
                    tagetArenaTarget = roleInfo.TalentDungeon.ChallengeTarget;
                }
            }

            // With no local user or no target, the robot keeps whatever coefficients it already
            // had.
            if (GetLocalUserInfo() == null || tagetArenaTarget == null)
            {
                return;
            }
            // The level comes from the local user, not from robotInfo, so both sides of the fight
            // feed into the average.
            int ownLevel = GetLocalUserInfo().GetLevel();
            int targetLevel = tagetArenaTarget.Level;

            // PvpHp is applied as a fraction on top of the level term. Example: an average term of
            // 43.645 with PvpHp 0.2 gives 43.645 * 1.2, about 52.374. Energy reuses the same
            // multiplier on the next line.
            robotInfo.HpMaxCoefficient = CalcVipAreAve(ownLevel, targetLevel)
                * (1.0f + robotInfo.GetActualProperty().PvpHp);
            robotInfo.EnergyMaxCoefficient = robotInfo.HpMaxCoefficient;
        }

        /// <summary>
        /// Decides the arena outcome once. Nothing happens until the battle has started and the
        /// entities exist, and nothing happens again after IsChallengeOver is latched, so the end
        /// event is published at most once per challenge.
        /// </summary>
        void CheckArenaResult(ArenaStateInfo arenaInfo)
        {
            if (!arenaInfo.IsBattleStarted
                || !arenaInfo.IsEntityCreated)
            {
                return;
            }
            if (arenaInfo.IsChallengeOver)
            {
                return;
            }
            bool challengeResult = false;
            // The local side is tested first, so if both sides are wiped out in the same call the
            // challenge counts as a loss. If neither side is wiped out, IsChallengeOver stays
            // false and a later call checks again.
            if (IsPartnersAllDead(GetLocalUserInfo(), arenaInfo.CreatedPartners))
            {
                challengeResult = false;
                arenaInfo.IsChallengeOver = true;
            }
            else if (IsPartnersAllDead(arenaInfo.TargetInfo, arenaInfo.ChallengeTarget.CreatedPartners))
            {
                challengeResult = true;
                arenaInfo.IsChallengeOver = true;
            }

            if (arenaInfo.IsChallengeOver)
            {
                // Success is stored before the end event goes out, so listeners can read
                // IsChallengeSuccess when they handle it.
                arenaInfo.IsChallengeSuccess = challengeResult;

                //发出结束比赛事件
                LogicEvents.EventChannel.GetInstance().Publish(EncodedStrings.Table.Get(37896));
            }
        }

        /// <summary>
        /// Returns true only when the user is null or at 0 HP or below, and every non-null partner
        /// reports IsDead. Null entries count as dead, and an empty dictionary leaves the decision
        /// to the user alone. The dictionary itself must not be null, because foreach over null
        /// throws.
        /// </summary>
        bool IsPartnersAllDead(UserInfo user, Dictionary<int, NpcInfo> partners)
        {
            if (user != null && user.Hp > 0)
            {
                return false;
            }
            foreach (KeyValuePair<int, NpcInfo> kv in partners)
            {
                NpcInfo npc = kv.Value;
                if (npc != null && !npc.IsDead())
                {
                    return false;
                }
            }

            return true;
        }

        void SetupArenaPositions(UserInfo playInfo, UserInfo robotInfo)
        {
            // Camp ids 3 and 4 face each other: a local camp of 3 puts the robot in camp 4, and
            // any other local camp, including 4, puts it in 3.
            int targetCampId = (Instance.CampId == 3 ? 4 : 3);
            robotInfo.SetCampId(targetCampId);
            // The spawn unit is looked up by camp id. When the scene has no such unit, the robot
            // keeps its new camp but gets no AI logic, no AI enable, no position and no facing.
            Data_Unit unit = m_RunningScene.GetSceneData().GetUnit(GlobalVariables.GetUnitIdByCampId(targetCampId));
            if (unit != null)
            {
                robotInfo.GetAiStateInfo().AiLogic = unit.m_AiLogic;
                robotInfo.SetAIEnable(true);
                robotInfo.GetMovementStateInfo().SetPosition(unit.m_Pos);
                robotInfo.GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);
            }

            Data_Unit teamUint = m_RunningScene.GetSceneData().GetUnit(GlobalVariables.GetUnitIdByCampId(Instance.CampId));
            if (teamUint != null)
            {
                // Only in the kArena subtype is the player also switched to AI, with its own
                // camp's AI logic. In other subtypes the player is just moved to its unit.
                if (LobbyClient.Instance.CurrentRole.PvapSubType == PvapScene_SubType.kArena)
                {
                    playInfo.GetAiStateInfo().AiLogic = teamUint.m_AiLogic;
                    playInfo.SetAIEnable(true);
                }
                playInfo.GetMovementStateInfo().SetPosition(teamUint.m_Pos);
                playInfo.GetMovementStateInfo().SetFaceDir(teamUint.m_RotAngle);
            }
        }

        /// <summary>
        /// Returns null when targetResult is null or AddUser yields no user. The order of steps
        /// matters: skills, gear, talents, partner info and the arena coefficient are all set
        /// before UserAttrCalculator.Calc, and HP and energy are filled from the computed maxima
        /// after it. bAddNpc picks FightPartners (true) or ActivePartners (false) as the NPCs to
        /// spawn.
        /// </summary>
        UserInfo CreateArenaRobot(ArenaTargetInfo targetResult, bool bAddNpc = true)
        {
            if (targetResult == null)
            {
                return null;
            }
            int heroId = targetResult.HeroId;

            UserInfo robotInfo = m_UserMgr.AddUser(heroId);
            if (robotInfo != null)
            {
                // The scene context is attached before positioning and the spatial insert, which
                // both work on the new user.
                robotInfo.SceneContext = m_SceneContext;

                // This also gives the robot its camp id, which the partner placement further down
                // reads through robotInfo.GetCampId(), so it must run first.
                SetupArenaPositions(Instance.GetLocalUserInfo(), robotInfo);

                robotInfo.SetLevel(targetResult.Level);

                robotInfo.SetNickName(targetResult.Nickname);
                robotInfo.SetTitleId(targetResult.TitleId);
                robotInfo.SetVipMedalId(targetResult.VipMedalId);
                robotInfo.SetRefineId(targetResult.RefineId);
                LogSystem.Info(EncodedStrings.Table.Get(43108), robotInfo.GetRefineId());
                // The skill controller exists before any skill is added, and it is bound to the
                // robot and the graphics skill system.
                robotInfo.SkillController = new SkillControl.UserSkillController(robotInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                if (m_SpatialSystem != null)
                {
                    m_SpatialSystem.AddObj(robotInfo.SpaceObject);
                }

                int skillCount;
                int skillIndex;
                SkillInfo skillInfo;
                SkillCategory skillCategory;
                //技能Info
                if (targetResult.Skills != null)
                {
                    // Existing skills are removed only when the target supplies a list. With a
                    // null Skills list, whatever AddUser gave the user stays and only the fixed
                    // skills below are added.
                    robotInfo.GetSkillStateInfo().RemoveAllSkill();

                    skillCount = targetResult.Skills.Count;
                    for (skillIndex = 0; skillIndex < skillCount; ++skillIndex)
                    {
                        skillInfo = targetResult.Skills[skillIndex];
                        if (skillInfo != null)
                        {
                            // The category comes from the first preset slot: SP_A to SP_D map to
                            // kSkillA to kSkillD, SP_E maps to kBlock, and any other slot leaves
                            // kNone. Presets must hold at least one entry.
                            skillCategory = SkillCategory.kNone;
                            if (skillInfo.Postions.Presets[0] == SlotPosition.SP_A)
                                skillCategory = SkillCategory.kSkillA;
                            else if (skillInfo.Postions.Presets[0] == SlotPosition.SP_B)
                                skillCategory = SkillCategory.kSkillB;
                            else if (skillInfo.Postions.Presets[0] == SlotPosition.SP_C)
                                skillCategory = SkillCategory.kSkillC;
                            else if (skillInfo.Postions.Presets[0] == SlotPosition.SP_D)
                                skillCategory = SkillCategory.kSkillD;
                            else if (skillInfo.Postions.Presets[0] == SlotPosition.SP_E)
                                skillCategory = SkillCategory.kBlock;

                            // Category is written onto the SkillInfo taken from targetResult
                            // before it is passed to AddSkill and SetUpgradeSkill.
                            skillInfo.Category = skillCategory;
                            robotInfo.GetSkillStateInfo().AddSkill(skillInfo);

                            Instance.SetUpgradeSkill(robotInfo, skillInfo.SkillId, skillCategory, skillInfo.SkillLevel);
                        }
                    }
                }

                // Fixed skills from the player config, found by the robot's link id, are added at
                // level 1 after the target's skills, whether or not the target supplied any.
                // ResetSkill then runs over the combined set.
                MitaTec.PlayerConfig playerConfig = MitaTec.PlayerConfigProvider.Instance.GetPlayerConfig(robotInfo.GetLinkId());
                if (playerConfig != null && playerConfig.m_FixedSkillList != null && playerConfig.m_FixedSkillList.Count > 0)
                {
                    foreach (int fixedSkillId in playerConfig.m_FixedSkillList)
                    {
                        SkillInfo skillInfo1 = new SkillInfo(fixedSkillId, 1);
                        robotInfo.GetSkillStateInfo().AddSkill(skillInfo1);
                    }
                }

                //重置上面添加的技能
                robotInfo.ResetSkill();

                //装备属性
                if (targetResult.Equips != null)
                {
                    // The array index is the equipment slot. A null entry leaves that slot
                    // untouched. A non-null entry first resets the slot, so an item whose config
                    // is missing leaves the slot empty rather than keeping old data.
                    int equipsCount = targetResult.Equips.Length;
                    for (int equipIndex = 0; equipIndex < equipsCount; ++equipIndex)
                    {
                        ItemDataInfo equip = targetResult.Equips[equipIndex];
                        if (equip != null)
                        {
                            robotInfo.GetEquipmentStateInfo().ResetEquipmentData(equipIndex, false);

                            // The config is attached to the ItemDataInfo held by targetResult
                            // itself, and that same object is what SetEquipmentData receives.
                            equip.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(equip.ItemId);
                            if (equip.ItemConfig != null)
                            {
                                robotInfo.GetEquipmentStateInfo().SetEquipmentData(equipIndex, equip, false);
                            }
                        }
                    }

                    // Set attributes are updated once, after every slot has been filled.
                    robotInfo.GetEquipmentStateInfo().UpdateSetsAttr(false);
                }

                //宝石属性
                if (targetResult.Gems != null)
                {
                    // The outer index is the equipment position and the inner index is the gem
                    // slot. Ids of 0 or below, null or empty lists, and gems with no config skip
                    // the slot without clearing it.
                    for (int posIndex = 0; posIndex < targetResult.Gems.Count; ++posIndex)
                    {
                        if (targetResult.Gems[posIndex] != null && targetResult.Gems[posIndex].Count > 0)
                        {
                            for (int slotIndex = 0; slotIndex < targetResult.Gems[posIndex].Count; ++slotIndex)
                            {
                                int gemId = targetResult.Gems[posIndex][slotIndex];
                                if (gemId > 0)
                                {
                                    // Only the gem id comes from the target; level and count are
                                    // fixed at 1 and the random property at 0.
                                    ItemDataInfo gem = new ItemDataInfo(0);

                                    gem.ItemId = gemId;
                                    gem.Level = 1;
                                    gem.ItemNum = 1;
                                    gem.RandomProperty = 0;

                                    gem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(gemId);
                                    if (gem.ItemConfig != null)
                                    {
                                        robotInfo.GetEquipmentStateInfo().InlayGem(posIndex, slotIndex, gem, false);
                                    }
                                }
                            }
                        }
                    }
                }

                if (targetResult.Magics != null)
                {
                    // Unlike gems, a magic id of 0 or below explicitly clears the slot with null.
                    // A positive id whose config is missing leaves the slot as it was.
                    for (int magicIndex = 0; magicIndex < targetResult.Magics.Count; ++magicIndex)
                    {
                        if (targetResult.Magics[magicIndex] > 0)
                        {
                            int magicId = targetResult.Magics[magicIndex];
                            ItemDataInfo magic = new ItemDataInfo(0);

                            magic.ItemId = magicId;
                            magic.Level = 1;
                            magic.ItemNum = 1;
                            magic.RandomProperty = 0;

                            magic.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(magicId);
                            if (magic.ItemConfig != null)
                            {
                                robotInfo.GetEquipmentStateInfo().SetMagic(magicIndex, magic, false);
                            }
                        }
                        else
                        {
                            robotInfo.GetEquipmentStateInfo().SetMagic(magicIndex, null, false);
                        }
                    }
                }

                //装备精炼属性
                if (targetResult.Refines != null)
                {
                    // Each entry is a refine level for the slot at the same index. Example:
                    // Refines [3, 0] sets slot 0 to level 3 and clears slot 1.
                    for (int index = 0; index < targetResult.Refines.Count; ++index)
                    {
                        if (targetResult.Refines[index] > 0)
                        {
                            RefineInfo refineData = new RefineInfo();

                            refineData.Level = targetResult.Refines[index];

                            robotInfo.GetEquipmentStateInfo().SetRefine(index, refineData, false);
                        }
                        else
                        {
                            robotInfo.GetEquipmentStateInfo().SetRefine(index, null, false);
                        }
                    }
                }

                // The medal attributes use the same VipMedalId that was set on the robot as its
                // display medal.
                robotInfo.GetMedalStateInfo().SetMedalData(targetResult.VipMedalId, false);

                //Legacy属性
                if (targetResult.Legacys != null)
                {
                    int legacyCount = targetResult.Legacys.Length;
                    for (int idx = 0; idx < legacyCount; ++idx)
                    {
                        ItemDataInfo legacy = targetResult.Legacys[idx];

                        // Only unlocked legacies are applied. Locked or null entries leave their
                        // slot untouched, and an unlocked one with no config ends up reset and
                        // empty.
                        if (legacy != null && legacy.IsUnlock)
                        {
                            robotInfo.GetLegacyStateInfo().ResetLegacyData(idx, false);

                            legacy.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(legacy.ItemId);
                            if (legacy.ItemConfig != null)
                            {
                                robotInfo.GetLegacyStateInfo().SetLegacyData(idx, legacy, false);
                            }
                        }
                    }

                    // Complex legacy attributes are updated once, after all slots are filled.
                    robotInfo.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
                }

                //XSoul属性
                foreach (ArenaXSoulInfo xsoulInfo in targetResult.XSoulInfo)
                {
                    // XSoulInfo must not be null, since it is iterated without a check. Each entry
                    // gets a fresh item carrying its id, level and experience.
                    ItemDataInfo data = new ItemDataInfo(0);
                    data.ItemId = xsoulInfo.ItemId;
                    data.Level = xsoulInfo.Level;
                    data.Experience = xsoulInfo.Experience;

                    ItemConfig config = ItemConfigProvider.Instance.GetItemConfig(data.ItemId);
                    if (config != null)
                    {
                        data.ItemConfig = config;

                        // The body part comes from the item config's m_WearParts, not from the
                        // position in the list. Entries whose config is missing are skipped.
                        XSoulPartInfo xsoulPartInfo = new XSoulPartInfo((XSoulPart)config.m_WearParts, data);
                        // The displayed model level is kept apart from the item level.
                        xsoulPartInfo.ShowModelLevel = xsoulInfo.ModelLevel;
                        robotInfo.GetXSoulInfo().SetXSoulPartData((XSoulPart)config.m_WearParts, xsoulPartInfo);
                    }
                }

                //Fashion属性
                for (int indexOfFashion = 0; indexOfFashion < targetResult.FashionInfo.Count && indexOfFashion < 3; ++indexOfFashion)
                {
                    // At most three fashion slots are filled, and FashionHide is read at the same
                    // index, so it needs at least as many entries as the loop runs. A null entry
                    // becomes an empty fashion with ItemID 0. Otherwise a new FashionDataInfo is
                    // filled with CopyFrom, so the robot is not handed the target's own object.
                    FashionDataInfo rhs = targetResult.FashionInfo[indexOfFashion];
                    FashionDataInfo lhs = new FashionDataInfo();
                    if (rhs == null)
                    {
                        lhs.ItemID = 0;
                    }
                    else
                    {
                        lhs.CopyFrom(rhs);
                    }

                    // The loop index 0, 1 or 2 is cast directly to the fashion slot enum.
                    robotInfo.SetDressedFashion(lhs, (FashionInfo.EnumFashionIndex)indexOfFashion, false, false);
                    robotInfo.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)indexOfFashion, targetResult.FashionHide[indexOfFashion]);
                }

                //设置玩家天赋
                foreach (TalentCardInfo kv in targetResult.TalentInfo)
                {
                    // TalentInfo must not be null. Each card becomes a new item that keeps its
                    // guid, id, level and experience, and it is equipped into the card's own Slot.
                    // InitTalent runs once, after every card is equipped.
                    ItemDataInfo itemData = new ItemDataInfo(0);

                    itemData.ItemGuid = kv.ItemGuid;
                    itemData.ItemId = kv.ItemId;
                    itemData.Level = kv.Level;
                    itemData.Experience = kv.Experience;

                    robotInfo.TalentManager.EquipTalent(kv.Slot, itemData);
                }

                // 初始化天赋
                InitTalent(robotInfo);

                // Partner info and the arena coefficient are both set before
                // UserAttrCalculator.Calc, so the calculation runs with them in place.
                robotInfo.SetPartnerInfo(targetResult.ActivePartners);
                ApplyArenaCoefficient(robotInfo);
                UserAttrCalculator.Calc(robotInfo);


                // These run after Calc, so HP and energy start at the just-computed maxima and
                // rage starts at 0.
                robotInfo.SetHp(Operate_Type.OT_Absolute, robotInfo.GetActualProperty().HpMax);
                
                robotInfo.SetRage(Operate_Type.OT_Absolute, 0);
                robotInfo.SetEnergy(Operate_Type.OT_Absolute, robotInfo.GetActualProperty().EnergyMax);

                //Add partners
                targetResult.CreatedPartners.Clear();

                int robotMaxHp = robotInfo.GetActualProperty().HpMax;

                // CreatedPartners was cleared just above, so repeated calls for the same target do
                // not keep stale NPCs; CheckArenaResult judges the opponent by this dictionary.
                // Dictionary.Add throws if two partners share an Id.
                if (bAddNpc)
                {
                    int index = 0;
                    foreach (PartnerInfo partnerInfo in targetResult.FightPartners)
                    {
                        // Partners are built from the robot's data at a scale of 1.
                        NpcInfo npc = CreateNpcFromRobot(robotInfo, partnerInfo, 1f);
                        if (npc != null)
                        {
                            npc.IsArenaPartner = true;
                            targetResult.CreatedPartners.Add(partnerInfo.Id, npc);
                            robotMaxHp += npc.GetBaseProperty().HpMax;
                        }
                        // The position index advances even when no NPC was made, so each partner
                        // keeps the spawn point of its place in the list. writePartnerPos and
                        // AddPartnerGridBar both return early on null.
                        writePartnerPos(npc, robotInfo.GetCampId(), index);
                        index++;
                        AddPartnerGridBar(npc);
                    }
                }
                else
                {
                    List<PartnerInfo> partners = targetResult.ActivePartners;
                    for (int i = 0; i < partners.Count; ++i)
                    {
                        // The same creation path is used as above, except that the list index
                        // itself serves as the position index.
                        NpcInfo npc = CreateNpcFromRobot(robotInfo, partners[i], 1f);
                        if (npc != null)
                        {
                            npc.IsArenaPartner = true;
                            targetResult.CreatedPartners.Add(partners[i].Id, npc);
                            robotMaxHp += npc.GetBaseProperty().HpMax;
                        }
                        writePartnerPos(npc, robotInfo.GetCampId(), i);
                        AddPartnerGridBar(npc);
                    }
                }


                // The robot's grid bar is registered only after the robot and its partners exist,
                // then refreshed and reset.
                GridBarModule.GridBarManager.GetInstance().AddRobot(robotInfo.GetId());
                GridBarView.GridBar gridBar = GridBarModule.GridBarManager.GetInstance().GetGridBar(robotInfo.GetId());
                gridBar.Refresh();
                gridBar.Reset();
            }

            // Skipped when AddUser returned null.
            if (robotInfo != null)
            {
                // The fighting score from the target is copied before SetFightingScore is called
                // with the robot's id.
                robotInfo.FightingScore = targetResult.FightingScore;

                SetFightingScore(robotInfo.GetId());
            }

            return robotInfo;
        }

        /// <summary>
        /// Places a partner NPC on the index-th partner unit of its camp. A null NPC, an index past
        /// the camp's unit list, or a missing unit leaves the NPC where it is. Example: with two
        /// unit ids, index 2 fails the count check and returns.
        /// </summary>
        void writePartnerPos(NpcInfo npc, int campId, int index)
        {
            if (npc == null)
                return;
            List<int> ids = GlobalVariables.GetPartnersUnitByCampId(campId);
            if (ids.Count < index + 1)
                return;
            Data_Unit unit = m_RunningScene.GetSceneData().GetUnit(ids[index]);

            if (unit != null)
            {
                npc.GetMovementStateInfo().SetPosition(unit.m_Pos);
                npc.GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);
            }
        }

        /// <summary>
        /// Spawns the local player's arena fight partners from the ids in
        /// ArenaStateInfo.FightPartners and records them in ArenaStateInfo.CreatedPartners. Once a
        /// role exists, its ArenaStateInfo and PartnerStateInfo must not be null.
        /// </summary>
        void CreateArenaPartners()
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo == null)
                return;
            // The active partner's HP percent is reset to full before any partner is created.
            roleInfo.PartnerStateInfo.ActivePartnerHpPercent = 1.0f;
            UserInfo user = Instance.GetLocalUserInfo();
            // Clearing first keeps CheckArenaResult from counting NPCs left over from an earlier
            // fight for the local side.
            roleInfo.ArenaStateInfo.CreatedPartners.Clear();
            int index = 0;
            foreach (int id in roleInfo.ArenaStateInfo.FightPartners)
            {
                PartnerInfo partnerInfo = roleInfo.PartnerStateInfo.GetPartnerInfoById(id);
                NpcInfo npc = CreateNpcFromRobot(user, partnerInfo, 1f);
                if (npc != null)
                {
                    npc.IsArenaPartner = true;
                    // partnerInfo.Id is read only when an NPC was created.
                    roleInfo.ArenaStateInfo.CreatedPartners.Add(partnerInfo.Id, npc);
                }
                // As in CreateArenaRobot, the index advances even when no NPC was made, keeping
                // each partner on the spawn point for its list position.
                writePartnerPos(npc, user.GetCampId(), index);
                index++;
                AddPartnerGridBar(npc);
            }

            SetFightingScore(user.GetId());
        }

        /// <summary>
        /// A null partner is ignored, so callers can pass creation results straight through.
        /// </summary>
        void AddPartnerGridBar(NpcInfo partner)
        {
            if (partner == null)
                return;
            GridBarModule.GridBarManager.GetInstance().AddPartner(partner.GetId());
        }

        /// <summary>
        /// Replaces the local player with an AI-driven user rebuilt from the lobby RoleInfo:
        /// identity, gear, legacy, partners, talents and fashion. It then recomputes attributes
        /// and, for an active expedition tollgate, restores or fills HP, energy and rage and resets
        /// the expedition timers.
        /// </summary>
        internal void SwitchUserToRobot()
        {
            //用pvap playerid将玩家退出pvap池
            UserInfo user = GetLocalUserInfo();
            if (user != null)
            {
                // The player's grid bar is removed before the character itself.
                GridBarModule.GridBarManager.GetInstance().RemovePlayer(user.GetId());
                RemoveCharacter(user.GetId());
            }

            //创建robot玩家
            user = CreateUser(1, LobbyClient.Instance.CurrentRole.HeroId);
            // The new user is created with id 1, the same id the grid bar at the end registers and
            // looks up.
            user.SetAIEnable(true);
            user.SetCampId(Instance.CampId);

            // The user is placed on its own camp's unit. HP and energy are filled here from the
            // maxima as they stand before gear is loaded; the expedition branch below sets them
            // again after UserAttrCalculator.Calc.
            Data_Unit unit = m_RunningScene.GetSceneData().GetUnit(GlobalVariables.GetUnitIdByCampId(Instance.CampId));
            if (unit != null)
            {
                user.GetMovementStateInfo().SetPosition(unit.m_Pos);
                user.GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);

                user.SetHp(Operate_Type.OT_Absolute, user.GetActualProperty().HpMax);
                user.SetEnergy(Operate_Type.OT_Absolute, user.GetActualProperty().EnergyMax);
            }

            if (LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo roleData = LobbyClient.Instance.CurrentRole;

                // Each identity field is copied only when set, meaning a non-empty nickname or a
                // value above 0. InitUserFromRole later applies the same rules again.
                if (roleData.Nickname.Length > 0)
                {
                    user.SetNickName(roleData.Nickname);
                }

                int titleId = roleData.TitleStateInfo.GetActiveTitleId();
                if (titleId > 0)
                {
                    user.SetTitleId(titleId);
                }

                int vipMedalId = roleData.VipMedalId;
                if (vipMedalId > 0)
                {
                    user.SetVipMedalId(vipMedalId);
                }

                int minRefineLevel = roleData.GetMinRefineLevel();
                if (minRefineLevel > 0)
                {
                    user.SetRefineId(minRefineLevel);
                }

                if (roleData.Level > 0)
                {
                    user.SetLevel(roleData.Level);
                }

                if (roleData.HeroId > 0)
                {
                    user.SetHeroID(roleData.HeroId);
                }

                //装备属性
                if (roleData.Equips != null)
                {
                    // Each equip becomes a new item that copies guid, id, level, count, random
                    // property, star level and strength level. Null entries, ids of 0 or below,
                    // and missing configs are skipped without resetting the slot, unlike the robot
                    // path.
                    for (int i = 0; i < roleData.Equips.Length; ++i)
                    {
                        if (roleData.Equips[i] != null)
                        {
                            int itemId = roleData.Equips[i].ItemId;
                            if (itemId > 0)
                            {
                                ItemDataInfo item = new ItemDataInfo(0);

                                item.ItemGuid = roleData.Equips[i].ItemGuid;
                                item.ItemId = roleData.Equips[i].ItemId;
                                item.Level = roleData.Equips[i].Level;
                                item.ItemNum = roleData.Equips[i].ItemNum;
                                item.RandomProperty = roleData.Equips[i].RandomProperty;
                                item.EnhanceStarLevel = roleData.Equips[i].EnhanceStarLevel;
                                item.StrengthLevel = roleData.Equips[i].StrengthLevel;

                                item.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                                if (item.ItemConfig != null)
                                {
                                    user.GetEquipmentStateInfo().SetEquipmentData(i, item, false);
                                }
                            }
                        }
                    }

                    user.GetEquipmentStateInfo().UpdateSetsAttr(false);
                }

                //宝石属性
                if (roleData.Gems != null)
                {
                    // Gems come from each position's Slots array, with i as the equipment position
                    // and j as the slot. Null slots, ids of 0 or below and missing configs are
                    // skipped.
                    for (int i = 0; i < roleData.Gems.Length; ++i)
                    {
                        if (roleData.Gems[i] != null && roleData.Gems[i].Slots != null)
                        {
                            for (int j = 0; j < roleData.Gems[i].Slots.Length; ++j)
                            {
                                if (roleData.Gems[i].Slots[j] != null)
                                {
                                    int gemId = roleData.Gems[i].Slots[j].ItemId;
                                    if (gemId > 0)
                                    {
                                        ItemDataInfo gem = new ItemDataInfo(0);

                                        gem.ItemGuid = roleData.Gems[i].Slots[j].ItemGuid;
                                        gem.ItemId = roleData.Gems[i].Slots[j].ItemId;
                                        gem.Level = roleData.Gems[i].Slots[j].Level;
                                        gem.ItemNum = roleData.Gems[i].Slots[j].ItemNum;
                                        gem.RandomProperty = roleData.Gems[i].Slots[j].RandomProperty;
                                        gem.EnhanceStarLevel = roleData.Gems[i].Slots[j].EnhanceStarLevel;
                                        gem.StrengthLevel = roleData.Gems[i].Slots[j].StrengthLevel;
                                        gem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(gemId);
                                        if (gem.ItemConfig != null)
                                        {
                                            user.GetEquipmentStateInfo().InlayGem(i, j, gem, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (roleData.Magics != null)
                {
                    // Only positive magic ids are applied; empty entries leave the slot as it is
                    // rather than clearing it.
                    for (int i = 0; i < roleData.Magics.Length; ++i)
                    {
                        if (roleData.Magics[i] != null)
                        {
                            int magicId = roleData.Magics[i].ItemId;
                            if (magicId > 0)
                            {
                                ItemDataInfo magic = new ItemDataInfo(0);

                                magic.ItemGuid = roleData.Magics[i].ItemGuid;
                                magic.ItemId = roleData.Magics[i].ItemId;
                                magic.Level = roleData.Magics[i].Level;
                                magic.ItemNum = roleData.Magics[i].ItemNum;
                                magic.RandomProperty = roleData.Magics[i].RandomProperty;
                                magic.EnhanceStarLevel = roleData.Magics[i].EnhanceStarLevel;
                                magic.StrengthLevel = roleData.Magics[i].StrengthLevel;

                                magic.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(magicId);
                                if (magic.ItemConfig != null)
                                {
                                    user.GetEquipmentStateInfo().SetMagic(i, magic, false);
                                }
                            }
                        }
                    }
                }

                // Only refine levels above 0 are applied, and the rest are left untouched.
                if (roleData.Refines != null)
                {
                    for (int i = 0; i < roleData.Refines.Length; ++i)
                    {
                        if (roleData.Refines[i] != null)
                        {
                            int refineLevel = roleData.Refines[i].Level;
                            if (refineLevel > 0)
                            {
                                RefineInfo refine = new RefineInfo();
                                refine.Level = refineLevel;

                                user.GetEquipmentStateInfo().SetRefine(i, refine, false);
                            }
                        }
                    }
                }

                // The medal attributes use the vipMedalId read above, even when it is 0 and no
                // display medal was set.
                user.GetMedalStateInfo().SetMedalData(vipMedalId, false);

                HomeUser_Init(user);

                //Legacy属性
                if (roleData.Legacys != null)
                {
                    for (int i = 0; i < roleData.Legacys.Length; ++i)
                    {
                        if (roleData.Legacys[i] != null && roleData.Legacys[i].IsUnlock)
                        {
                            user.GetLegacyStateInfo().ResetLegacyData(i, false);

                            // The slot is reset even when the legacy id is 0, which leaves it
                            // empty.
                            int legacyId = roleData.Legacys[i].ItemId;

                            if (legacyId > 0)
                            {
                                ItemDataInfo legacy = new ItemDataInfo(0);

                                legacy.ItemGuid = roleData.Legacys[i].ItemGuid;
                                legacy.ItemId = legacyId;

                                legacy.Level = roleData.Legacys[i].Level;
                                legacy.ItemNum = roleData.Legacys[i].ItemNum;
                                legacy.RandomProperty = roleData.Legacys[i].RandomProperty;

                                legacy.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(legacyId);
                                if (legacy.ItemConfig != null)
                                {
                                    // A legacy is set only when its config exists; otherwise the
                                    // slot stays as the reset left it.
                                    user.GetLegacyStateInfo().SetLegacyData(i, legacy, false);
                                }
                            }
                        }
                    }

                    // Complex legacy attributes are recomputed once, after all slots.
                    user.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
                }

                if (roleData.PartnerStateInfo != null)
                {
                    // Active partners are attached only when the role has partner state.
                    user.SetPartnerInfo(roleData.PartnerStateInfo.GetActivePartners());
                }

                InitUserFromRole(user, roleData);

                // TalentManager is replaced with the result of roleData.TalentManager.Copy(), and
                // InitTalent runs on it right after.
                user.TalentManager = roleData.TalentManager.Copy();
                InitTalent(user);

                // All three fashion slots are copied together with each slot's show or hide flag
                // from the role.
                for (int i = 0; i < 3; ++i)
                {
                    FashionDataInfo tempFashion = new FashionDataInfo();

                    tempFashion.CopyFrom(roleData.FashionDressedByEnumIdx((FashionInfo.EnumFashionIndex)i));

                    user.SetDressedFashion(tempFashion, (FashionInfo.EnumFashionIndex)i, false, false);
                    user.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i,roleData.GetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i));
                }

                // The attribute calculation runs after every source is loaded, so the maxima read
                // in the expedition branch below reflect the full build.
                UserAttrCalculator.Calc(user);

                ExpeditionPlayerInfo e_info = roleData.GetExpeditionInfo();
                // HP is restored only when an expedition exists with tollgates and an active
                // tollgate index of 0 or above.
                if (e_info != null
                    && e_info.Tollgates != null
                    && e_info.ActiveTollgate >= 0)
                {
                    e_info.InitPartnerCache();

                    int maxHp = user.GetActualProperty().HpMax;
                    int maxMp = user.GetActualProperty().EnergyMax;
                    int maxRage = user.GetActualProperty().RageMax;
                    // Schedule 0 starts at full HP and energy with no rage. Otherwise the stored
                    // values are per mille of the new maxima, truncated by the int cast. Example:
                    // Hp 500 with HpMax 8000 gives 4000.
                    if (e_info.Schedule == 0)
                    {
                        user.SetHp(Operate_Type.OT_Absolute, maxHp);
                        user.SetEnergy(Operate_Type.OT_Absolute, maxMp);
                        user.SetRage(Operate_Type.OT_Absolute, 0);
                    }
                    else
                    {
                        float hpValue = e_info.Hp / 1000.0f * maxHp;
                        float mpValue = e_info.Mp / 1000.0f * maxMp;
                        float rageValue = e_info.Rage / 1000.0f * maxRage;

                        user.SetHp(Operate_Type.OT_Absolute, (int)hpValue);
                        user.SetEnergy(Operate_Type.OT_Absolute, (int)mpValue);
                        user.SetRage(Operate_Type.OT_Absolute, (int)rageValue);
                    }

                    // Both death stamps are set to -1, the unset value the expedition checks test
                    // with a sign comparison.
                    e_info.MonsterDeadTime = -1.0;
                    e_info.UserDeadTime = -1.0;

                    // StartTime is the origin for the 3.9 second delays in
                    // CheckExpeditionDelayRefresh and CheckExpeditionPvpOver.
                    e_info.StartTime = TimeUtility.CurTimestamp;

                    ExpeditionPlayerInfo.TollgateData td = e_info.Tollgates[e_info.ActiveTollgate];
                    if (td != null)
                    {
                        // Clearing the latch lets CheckExpeditionDelayRefresh fire again for this
                        // tollgate.
                        td.IsDelayRefreshed = false;
                        // FlushNum is read by CheckExpeditionPvpOver: a monster nester tollgate
                        // gets 2, and every other type gets 1.
                        if (td.Type == EnemyType.ET_MonsterNester)
                        {
                            td.FlushNum = 2;
                        }
                        else
                        {
                            td.FlushNum = 1;
                        }
                    }
                }
            }

            // The grid bar is looked up by the same id 1 that CreateUser was given, and it is made
            // visible only when it exists.
            GridBarModule.GridBarManager.GetInstance().AddPlayer(1);
            GridBarView.GridBar gridBar = GridBarModule.GridBarManager.GetInstance().GetGridBar(1);
            if (gridBar != null)
            {
                gridBar.Visible = true;
                gridBar.Refresh();
            }
        }

        /// <summary>
        /// In an expedition scene, once 3.9 seconds have passed since StartTime, it publishes one
        /// refresh event for the active tollgate and latches IsDelayRefreshed through
        /// DelayRefreshTollgate. A StartTime of 0 or below means no tollgate has started.
        /// </summary>
        void CheckExpeditionDelayRefresh()
        {
            UserInfo user = GetLocalUserInfo();
            if (user == null)
            {
                return;
            }

            RoleInfo roleData = LobbyClient.Instance.CurrentRole;
            if (roleData != null && IsExpeditionScene())
            {
                ExpeditionPlayerInfo playerGateData = roleData.GetExpeditionInfo();
                if (playerGateData != null
                    && playerGateData.StartTime > 0
                    && playerGateData.Tollgates != null
                    && playerGateData.ActiveTollgate >= 0)
                {
                    ExpeditionPlayerInfo.TollgateData gateData = playerGateData.Tollgates[playerGateData.ActiveTollgate];
                    if (gateData != null)
                    {
                        double time = TimeUtility.CurTimestamp - playerGateData.StartTime;

                        // The event's last argument is the tollgate number counted from 1:
                        // ActiveTollgate 0 is sent as 1. The latch stops repeats until
                        // SwitchUserToRobot clears it for a new tollgate.
                        if (!gateData.IsDelayRefreshed && time >= 3.9)
                        {
                            GfxForLogicThread.PublishGfxEvent(EncodedStrings.Table.Get(43172), EncodedStrings.Table.Get(39646),
                                        "",
                                        1,
                                        playerGateData.ActiveTollgate + 1);

                            DelayRefreshTollgate(user);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts a failure result for the active expedition tollgate. The first call stamps
        /// UserDeadTime, and a call more than 2 seconds later records the result and publishes it
        /// once, guarded by the tollgate's IsPostResult.
        /// </summary>
        void CheckExpeditionUserDead()
        {
            RoleInfo roleData = LobbyClient.Instance.CurrentRole;
            if (IsExpeditionScene() && roleData != null)
            {
                ExpeditionPlayerInfo e_info = roleData.GetExpeditionInfo();
                if (e_info != null
                    && e_info.ActiveTollgate >= 0
                    && e_info.Tollgates != null
                    && e_info.ActiveTollgate < e_info.Tollgates.Length)
                {
                    ExpeditionPlayerInfo.TollgateData td = e_info.Tollgates[e_info.ActiveTollgate];
                    if (td != null)
                    {
                        // A negative stamp means unset, so only the first call in a sequence
                        // records the time.
                        if (e_info.UserDeadTime < 0)
                        {
                            e_info.UserDeadTime = TimeUtility.CurTimestamp;
                        }

                        // The wait must exceed 2 seconds. Example: stamped at 100.0, a call at
                        // 102.5 proceeds, while calls at 101.9 or 102.0 do nothing.
                        if (e_info.UserDeadTime > 0
                            && TimeUtility.CurTimestamp - e_info.UserDeadTime > 2
                            && !td.IsPostResult)
                        {
                            // Hp, Mp and Rage are zeroed before they are read into the rem values,
                            // so all three remaining values are 0 and isWin comes out false.
                            e_info.UserDeadTime = -1;
                            e_info.Hp = 0;
                            e_info.Mp = 0;
                            e_info.Rage = 0;

                            int rem_hp = e_info.Hp;
                            int rem_mp = e_info.Mp;
                            int rem_rage = e_info.Rage;

                            UserInfo user = GetLocalUserInfo();
                            int maxHp = user.GetActualProperty().HpMax;
                            int maxMp = user.GetActualProperty().EnergyMax;
                            // For player tollgates, the HP and energy multipliers are divided back
                            // out of the maxima and then reset to 1. Example: HpMax 20000 with a
                            // coefficient of 2.5 gives 8000. A coefficient of 0 or below leaves
                            // the maximum unchanged.
                            if (td.Type == EnemyType.ET_OnePlayer || td.Type == EnemyType.ET_TwoPlayer)
                            {
                                if (user.HpMaxCoefficient > 0f)
                                {
                                    maxHp = (int)(maxHp / user.HpMaxCoefficient);
                                }
                                if (user.EnergyMaxCoefficient > 0f)
                                {
                                    maxMp = (int)(maxMp / user.EnergyMaxCoefficient);
                                }
                                user.HpMaxCoefficient = 1f;
                                user.EnergyMaxCoefficient = 1f;
                            }

                            bool isWin = (rem_hp <= 0 ? false : true);
                            int word = e_info.ActiveTollgate;
                            // The cache holds seven entries in order: tollgate index, win flag,
                            // remaining HP, remaining MP, max HP, max MP, remaining rage. If the
                            // cache is null, nothing is published and IsPostResult stays false;
                            // because UserDeadTime is already -1, the next call stamps again and
                            // waits another 2 seconds.
                            if (e_info.LastFailureCache != null)
                            {
                                e_info.LastFailureCache.Clear();
                                e_info.LastFailureCache.Add(word);
                                e_info.LastFailureCache.Add(isWin ? 1 : 0);
                                e_info.LastFailureCache.Add(rem_hp);
                                e_info.LastFailureCache.Add(rem_mp);
                                e_info.LastFailureCache.Add(maxHp);
                                e_info.LastFailureCache.Add(maxMp);
                                e_info.LastFailureCache.Add(rem_rage);

                                e_info.IsSuccess = false;

                                // The failure event is published with 0 after IsSuccess is set to
                                // false.
                                LogicEvents.EventChannel.GetInstance().Publish(EncodedStrings.Table.Get(43044), 0);

                                e_info.ClearPartnerCache();
                                // The latch blocks any further posting for this tollgate.
                                td.IsPostResult = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On player-opponent tollgates, more than 3.9 seconds after StartTime, it detects that
        /// only the local user is still alive and runs the end sequence on a timeline measured from
        /// UserDeadTime. Here UserDeadTime marks when the opponent fell. e_info must not be null
        /// once a role exists.
        /// </summary>
        void CheckExpeditionPvpOver()
        {
            if (IsExpeditionScene()
                && LobbyClient.Instance.CurrentRole != null)
            {
                ExpeditionPlayerInfo e_info = LobbyClient.Instance.CurrentRole.GetExpeditionInfo();
                if (e_info.Tollgates != null
                    && e_info.ActiveTollgate >= 0
                    && e_info.ActiveTollgate < e_info.Tollgates.Length)
                {
                    if (e_info.StartTime > 0
                        && TimeUtility.CurTimestamp - e_info.StartTime > 3.9)
                    {
                        ExpeditionPlayerInfo.TollgateData td = e_info.Tollgates[e_info.ActiveTollgate];
                        if (td != null)
                        {
                            if (EnemyType.ET_OnePlayer == td.Type || EnemyType.ET_TwoPlayer == td.Type)
                            {
                                int usercount = 0;
                                int userId = 0;
                                LinkedListNode<UserInfo> tmpuser;
                                UserInfo info;
                                // Every user in the manager with HP above 0 is counted, and userId
                                // ends up holding the id of the last live one found.
                                for (tmpuser = m_UserMgr.Users.FirstValue; tmpuser != null; tmpuser = tmpuser.Next)
                                {
                                    info = tmpuser.Value;
                                    if (info != null && info.Hp > 0)
                                    {
                                        userId = info.GetId();
                                        ++usercount;
                                    }
                                }
                                UserInfo roleData = Instance.GetLocalUserInfo();

                                if (roleData != null)
                                {

                                    // The fight is won only when exactly one user is alive and
                                    // that user is the local one.
                                    if (1 == usercount
                                        && null != roleData
                                        && userId == roleData.GetId())
                                    {
                                        // The first call after the win stamps the time and
                                        // publishes both events. They are not sent again until the
                                        // stamp is reset below.
                                        if (e_info.UserDeadTime < 0)
                                        {
                                            LogicEvents.EventChannel.GetInstance().Publish(EncodedStrings.Table.Get(43216));

                                            e_info.UserDeadTime = TimeUtility.CurTimestamp;

                                            GfxForLogicThread.PublishGfxEvent(EncodedStrings.Table.Get(43258), EncodedStrings.Table.Get(2520), false);
                                        }

                                        // Animation timeline: between 5 and 8 seconds the
                                        // animation plays only once FlushNum is 0 or below; past 8
                                        // seconds it plays regardless. If PlayTollgateAnim returns
                                        // false, IsPlayAnim stays false and a later call tries
                                        // again.
                                        double time = TimeUtility.CurTimestamp - e_info.UserDeadTime;
                                        if (e_info.UserDeadTime > 0 && time > 5)
                                        {
                                            if (time > 8)
                                            {
                                                if (!td.IsPlayAnim && PlayTollgateAnim())
                                                {
                                                    td.IsPlayAnim = true;
                                                }
                                            }
                                            else if (!td.IsPlayAnim)
                                            {
                                                if (td.FlushNum <= 0 && PlayTollgateAnim())
                                                {
                                                    td.IsPlayAnim = true;
                                                }
                                            }
                                        }

                                        if (e_info.UserDeadTime > 0)
                                        {
                                            if (!td.IsDoClear)
                                            {
                                                // The clear event runs once per tollgate through
                                                // IsDoClear, and it sends 0 while flushes remain
                                                // (FlushNum above 0) and 1 otherwise.
                                                int nFlash = td.FlushNum > 0 ? 0 : 1;
                                                GfxForLogicThread.PublishGfxEvent(EncodedStrings.Table.Get(39614), EncodedStrings.Table.Get(39646), nFlash);
                                                td.IsDoClear = true;
                                            }

                                            // After 7 seconds the tollgate is flushed. Since the
                                            // animation check runs earlier in the same call, the
                                            // past-8-seconds branch is reached only if the first
                                            // call beyond 7 seconds already sees more than 8.
                                            if (TimeUtility.CurTimestamp - e_info.UserDeadTime > 7)
                                            {
                                                FlushExpeditionTollgate();
                                                // Resetting the stamp means that if the local user
                                                // is still the only one alive on a later call, the
                                                // stamp and both events repeat.
                                                e_info.UserDeadTime = -1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the role's name, title, medal, refine level, level and hero onto a user built for
        /// it, as CreateLocalHostPlayer does for the local player.
        /// </summary>
        void InitUserFromRole(UserInfo user, RoleInfo role)
        {
            // A null user or role does nothing. An empty nickname or a title, medal, refine, level
            // or hero value of 0 or below leaves the user's existing value in place.
            if (user == null || role == null)
            {
                return;
            }
            if (role.Nickname.Length > 0)
                user.SetNickName(role.Nickname);
            int nTitleId = role.TitleStateInfo.GetActiveTitleId();
            if (nTitleId > 0)
                user.SetTitleId(nTitleId);
            if (role.VipMedalId > 0)
                user.SetVipMedalId(role.VipMedalId);
            int refineLVMin = role.GetMinRefineLevel();
            if (refineLVMin > 0)
                user.SetRefineId(refineLVMin);
            if (role.Level > 0)
                user.SetLevel(role.Level);
            if (role.HeroId > 0)
                user.SetHeroID(role.HeroId);
        }

        /// <summary>
        /// Marks the active tollgate as refreshed, so CheckExpeditionDelayRefresh fires once per
        /// tollgate.
        /// </summary>
        void DelayRefreshTollgate(UserInfo user)
        {
            RoleInfo roleData = LobbyClient.Instance.CurrentRole;
            if (roleData == null)
            {
                return;
            }
            ExpeditionPlayerInfo playerGateData = roleData.GetExpeditionInfo();
            // The same checks as in CheckExpeditionDelayRefresh guard the tollgate lookup, so the
            // latch lands on the tollgate that check was looking at.
            if (playerGateData != null && playerGateData.Tollgates != null && playerGateData.ActiveTollgate >= 0)
            {
                ExpeditionPlayerInfo.TollgateData gateData = playerGateData.Tollgates[playerGateData.ActiveTollgate];
                if (gateData != null)
                {
                    // SwitchUserToRobot sets this back to false when it restores a tollgate, which
                    // allows one more refresh event.
                    gateData.IsDelayRefreshed = true;
                }
            }
        }

        // Arena and talent-dungeon steps with no body in the tree (the fighting score and
        // partner list shown for a user); they do nothing.
        void SetFightingScore(int userId)
        {
        }

        void RefreshPartnerList(int userId)
        {
        }
    }
}
