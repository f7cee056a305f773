/*
 * Builds and resets the combat units of the local scene. It spawns a companion NPC whose stats are
 * scaled from its owner, revives the local player, creates users and hooks them to a skill
 * controller and the spatial index, and loads the player's slotted skills together with their
 * follow-up chains. It also reports an obstacle hit to the server, picks a fallback scene id,
 * shows the end-of-fight exit window, and queues delegates to run later. Several fields are shared
 * across these methods: CreateHomeUser sets m_PlayerSelf and m_PlayerSelfId,
 * SendMsgMoveMeetObstacel reads m_PlayerSelf, AdjustSceneId rewrites m_DefaultSceneId, and every
 * delayed call goes to m_DelayActionProcessor. CreateUser gives a user a SkillController, and
 * SetupUserSkills calls Init on that controller again once the skill list has been replaced.
 */
using GfxModule.Impact;
using GfxModule.Skill;
using SyleDor;
using System;
using System.Collections.Generic;
using MitaTec;

namespace MitaTec
{
    public partial class WorldSystem
    {
        #region 外部函数
        /// <summary>
        /// PVE：创建Npc 
        /// </summary>
        /// <param name="user"></param>
        /// <param name="pi"></param>
        /// <param name="ratio"></param>
        /// <returns></returns>
        internal NpcInfo CreateNpcFromRobot(UserInfo user, PartnerInfo pi, float ratio = 1.0f)
        {
            // Describes the unit to spawn: the link id comes from the partner, while camp and 3D
            // position come from the owning user, so the NPC appears where the user stands and on
            // the same side, facing angle 0.
            Data_Unit unitData = new Data_Unit();
            unitData.m_Id = -1;
            unitData.m_LinkId = pi.LinkId;
            unitData.m_CampId = user.GetCampId();
            unitData.m_Pos = user.GetMovementStateInfo().GetPosition3D();
            unitData.m_RotAngle = 0.0f;
            unitData.m_AiLogic = pi.GetAiLogic();
            // The first two AI parameter slots are left empty and the third carries the partner's
            // AI parameter as a string, so m_AiParam must have at least three entries.
            unitData.m_AiParam[0] = "";
            unitData.m_AiParam[1] = "";
            unitData.m_AiParam[2] = pi.GetAiParam().ToString();
            unitData.m_IsEnable = true;
            // AddNpc may return null; in that case no stats, skills or owner are set and null is
            // returned to the caller.
            NpcInfo npc = WorldSystem.Instance.SceneInfo.AddNpc(unitData);
            if (npc != null)
            {
                // Two separate inherit percentages are used: the attack one scales AttackBase and
                // the three elemental damages, and the defence one scales HpMax, EnergyMax, both
                // defences and the three ERD values. For example, a user AttackBase of 1000 with a
                // percentage of 0.5 gives an absolute base of 500.
                float attributeRatio = pi.GetInheritAttackAttrPercent();
                float defendRatio = pi.GetInheritDefenceAttrPercent();

                //设置属性
                npc.GetBaseProperty().SetAttackBase(Operate_Type.OT_Absolute, (int)(user.GetActualProperty().AttackBase * attributeRatio));
                // The elemental damage values are floats and keep their fractions, while
                // AttackBase just above is cast to int and truncated, e.g. 333 * 0.55 = 183.15
                // becomes 183.
                npc.GetBaseProperty().SetFireDamage(Operate_Type.OT_Absolute, (user.GetActualProperty().FireDamage * attributeRatio));
                npc.GetBaseProperty().SetIceDamage(Operate_Type.OT_Absolute, (user.GetActualProperty().IceDamage * attributeRatio));
                npc.GetBaseProperty().SetPoisonDamage(Operate_Type.OT_Absolute, (user.GetActualProperty().PoisonDamage * attributeRatio));

                // Each defence-side value is an absolute overwrite of the NPC's base property,
                // e.g. a user HpMax of 5000 with a defence percentage of 0.8 gives 4000. Integer
                // fields are truncated by the cast.
                npc.GetBaseProperty().SetHpMax(Operate_Type.OT_Absolute, (int)(user.GetActualProperty().HpMax * defendRatio));
                npc.GetBaseProperty().SetEnergyMax(Operate_Type.OT_Absolute, (int)(user.GetActualProperty().EnergyMax * defendRatio));
                npc.GetBaseProperty().SetADefenceBase(Operate_Type.OT_Absolute, (int)(user.GetActualProperty().ADefenceBase * defendRatio));
                npc.GetBaseProperty().SetMDefenceBase(Operate_Type.OT_Absolute, (int)(user.GetActualProperty().MDefenceBase * defendRatio));
                npc.GetBaseProperty().SetFireERD(Operate_Type.OT_Absolute, (user.GetActualProperty().FireERD * defendRatio));
                npc.GetBaseProperty().SetIceERD(Operate_Type.OT_Absolute, (user.GetActualProperty().IceERD * defendRatio));
                npc.GetBaseProperty().SetPoisonERD(Operate_Type.OT_Absolute, (user.GetActualProperty().PoisonERD * defendRatio));

                //设置AttributeConfig中各额外属性的加成比例 (目前仅支持对等级绝对加成）
                List<int> appendAttrConfigIds = pi.GetTotalAppendAttrConfigList();
                // Each append-attribute config id is looked up in turn, and ids with no config are
                // skipped. An empty list leaves the actual properties as the base values above
                // produced them.
                for (int j = 0; j < appendAttrConfigIds.Count; j++)
                {
                    // npc.GetLevel() in this loop is read before SetLevel(user.GetLevel()) further
                    // down, so the config bonuses use the level the NPC had when AddNpc created
                    // it.
                    AppendAttributeConfig appendConfig = AppendAttributeConfigProvider.Instance.GetAppendAttributeConfig(appendAttrConfigIds[j]);
                    if (appendConfig != null)
                    {
                        // All current actual values are read before any of them is changed, so
                        // every Get... call for this config sees values from before this config's
                        // bonuses. A later config in the list does see the values already raised
                        // by earlier ones.
                        float moveSpeed = npc.GetActualProperty().MoveSpeed;
                        int hpMax = npc.GetActualProperty().HpMax;
                        int epMax = npc.GetActualProperty().EnergyMax;
                        float hpRecover = npc.GetActualProperty().HpRecover;
                        float epRecover = npc.GetActualProperty().EnergyRecover;
                        int attack = npc.GetActualProperty().AttackBase;
                        int aDef = npc.GetActualProperty().ADefenceBase;
                        int mDef = npc.GetActualProperty().MDefenceBase;
                        float cri = npc.GetActualProperty().Critical;
                        float pow = npc.GetActualProperty().CriticalPow;
                        float backHitPow = npc.GetActualProperty().CriticalBackHitPow;
                        float crackPow = npc.GetActualProperty().CriticalCrackPow;
                        float fireDam = npc.GetActualProperty().FireDamage;
                        float fireErd = npc.GetActualProperty().FireERD;
                        float iceDam = npc.GetActualProperty().IceDamage;
                        float iceErd = npc.GetActualProperty().IceERD;
                        float poiDam = npc.GetActualProperty().PoisonDamage;
                        float poiErd = npc.GetActualProperty().PoisonERD;
                        float weight = npc.GetActualProperty().Weight;
                        float rps = npc.GetActualProperty().Rps;
                        float attackRange = npc.GetActualProperty().AttackRange;
                        float realDam = npc.GetActualProperty().RealDamage;
                        float hurtResi = npc.GetActualProperty().DamageResist;

                        // Every bonus is applied as OT_Relative with the amount the config
                        // computes from the current value and the level. Integer properties,
                        // including HpRecover and EnergyRecover here, receive the float amount
                        // truncated by the (int) cast.
                        npc.GetActualProperty().SetMoveSpeed(Operate_Type.OT_Relative, appendConfig.GetAddSpd(moveSpeed, npc.GetLevel()));
                        npc.GetActualProperty().SetHpMax(Operate_Type.OT_Relative, (int)appendConfig.GetAddHpMax(hpMax, npc.GetLevel()));
                        npc.GetActualProperty().SetEnergyMax(Operate_Type.OT_Relative, (int)appendConfig.GetAddEpMax(epMax, npc.GetLevel()));
                        npc.GetActualProperty().SetHpRecover(Operate_Type.OT_Relative, (int)appendConfig.GetAddHpRecover(hpRecover, npc.GetLevel()));
                        npc.GetActualProperty().SetEnergyRecover(Operate_Type.OT_Relative, (int)appendConfig.GetAddEpRecover(epRecover, npc.GetLevel()));
                        npc.GetActualProperty().SetAttackBase(Operate_Type.OT_Relative, (int)appendConfig.GetAddAd(attack, npc.GetLevel()));
                        npc.GetActualProperty().SetADefenceBase(Operate_Type.OT_Relative, (int)appendConfig.GetAddADp(aDef, npc.GetLevel()));
                        npc.GetActualProperty().SetMDefenceBase(Operate_Type.OT_Relative, (int)appendConfig.GetAddMDp(mDef, npc.GetLevel()));
                        npc.GetActualProperty().SetCritical(Operate_Type.OT_Relative, appendConfig.GetAddCri(cri, npc.GetLevel()));
                        npc.GetActualProperty().SetCriticalPow(Operate_Type.OT_Relative, appendConfig.GetAddPow(pow, npc.GetLevel()));
                        npc.GetActualProperty().SetCriticalBackHitPow(Operate_Type.OT_Relative, appendConfig.GetAddBackHitPow(backHitPow, npc.GetLevel()));
                        npc.GetActualProperty().SetCriticalCrackPow(Operate_Type.OT_Relative, appendConfig.GetAddCrackPow(crackPow, npc.GetLevel()));
                        npc.GetActualProperty().SetFireDamage(Operate_Type.OT_Relative, appendConfig.GetAddFireDam(fireDam, npc.GetLevel()));
                        npc.GetActualProperty().SetFireERD(Operate_Type.OT_Relative, appendConfig.GetAddFireErd(fireErd, npc.GetLevel()));
                        npc.GetActualProperty().SetIceDamage(Operate_Type.OT_Relative, appendConfig.GetAddIceDam(iceDam, npc.GetLevel()));
                        npc.GetActualProperty().SetIceERD(Operate_Type.OT_Relative, appendConfig.GetAddIceErd(iceErd, npc.GetLevel()));
                        npc.GetActualProperty().SetPoisonDamage(Operate_Type.OT_Relative, appendConfig.GetAddPoisonDam(poiDam, npc.GetLevel()));
                        npc.GetActualProperty().SetPoisonERD(Operate_Type.OT_Relative, appendConfig.GetAddPoisonErd(poiErd, npc.GetLevel()));
                        npc.GetActualProperty().SetWeight(Operate_Type.OT_Relative, appendConfig.GetAddWeight(weight, npc.GetLevel()));
                        npc.GetActualProperty().SetRps(Operate_Type.OT_Relative, appendConfig.GetAddRps(rps, npc.GetLevel()));
                        npc.GetActualProperty().SetAttackRange(Operate_Type.OT_Relative, appendConfig.GetAddAttackRange(attackRange, npc.GetLevel()));
                        npc.GetActualProperty().SetRealDamage(Operate_Type.OT_Relative, (int)appendConfig.GetAddRealDamage(realDam, npc.GetLevel()));
                        npc.GetActualProperty().SetDamageResist(Operate_Type.OT_Relative, appendConfig.GetAddDamageResist(hurtResi, npc.GetLevel()));
                    }
                }

                // Starting HP is the base HpMax times ratio, so the default ratio of 1.0 gives
                // full base HP, and a ratio of 0.5 on 4000 gives 2000. Append-config HpMax bonuses
                // live on the actual property and are not part of this figure. Energy starts at
                // the full base EnergyMax.
                npc.SetHp(Operate_Type.OT_Absolute, (int)(npc.GetBaseProperty().HpMax * ratio));
                npc.SetEnergy(Operate_Type.OT_Absolute, npc.GetBaseProperty().EnergyMax);
                // From here on the NPC carries the owner's level, so the skills added below get
                // the user's level as their SkillLevel.
                npc.SetLevel(user.GetLevel());
                npc.SetAIEnable(true);
                //初始化技能
                npc.GetSkillStateInfo().RemoveAllSkill();
                npc.BornTime = TimeUtility.GetLocalMilliseconds();
                List<int> skilltlist = pi.GetSkillList();
                // A null skill list leaves the NPC with no skills at all. Otherwise each id
                // becomes a SkillInfo at the NPC's level, added in list order.
                if (skilltlist != null)
                {
                    for (int i = 0; i < skilltlist.Count; ++i)
                    {
                        SkillInfo newSkill = new SkillInfo(skilltlist[i], 0);
                        newSkill.SkillLevel = npc.GetLevel();
                        npc.GetSkillStateInfo().AddSkill(newSkill);
                    }
                }
                //初始化技能控制器
                npc.SkillController = new SkillController(npc, GfxSkillSystem.Instance);
                // OwnerId ties the spawned NPC back to the user it was scaled from.
                npc.OwnerId = user.GetId();
            }
            return npc;
        }


        /// <summary>
        /// PVE 复活
        /// </summary>
        internal void PVE_ReLiveHome()
        {
            // Only the local user is revived; if there is none, nothing happens.
            UserInfo homeUser = GetLocalUserInfo();
            if (homeUser != null)
            {
                //初始化状态
                homeUser.SetHp(Operate_Type.OT_Absolute, homeUser.GetActualProperty().HpMax);
                homeUser.SetEnergy(Operate_Type.OT_Absolute, homeUser.GetActualProperty().EnergyMax);
                homeUser.DeadTime = 0;
                homeUser.GfxDead = false;
                //移除技能状态
                List<ImpactInfo> ImpactInfos = homeUser.GetSkillStateInfo().GetAllImpact();
                // Every current impact whose logic id resolves to a logic is stopped through that
                // logic, except skill-flag impacts. This must happen before RemoveAllImpact, while
                // the impact ids are still in the list.
                for (int i = 0; i < ImpactInfos.Count; i++)
                {
                    IImpactLogic logic = ImpactLogicManager.Instance.GetImpactLogic(ImpactInfos[i].ConfigData.ImpactLogicId);
                    if (logic != null)
                    {
                        if (ImpactInfos[i].ConfigData.ImpactType != (int)ImpactType.IMPACT_TYPE_SKILLFLAG)
                        {
                            logic.StopImpact(homeUser, ImpactInfos[i].m_ImpactId); // 停止BUFF的逻辑
                        }
                    }
                }
                // All impacts are removed here, including the skill-flag ones and those without a
                // registered logic, which were not stopped above.
                homeUser.GetSkillStateInfo().RemoveAllImpact();
                //清除gfx状态
                homeUser.GfxStateFlag = 0;
                //死亡次数
                homeUser.GetCombatStatisticInfo().ReliveTime++;
                // The scene object is looked up by the user's id. When it exists, its character
                // info is marked alive with no graphics state, and StopAllGfxImpact is queued for
                // the graphics thread with the actor id, so graphics effects stop later rather
                // than during this call.
                if (SceneObjManager.Instance.FindObj(homeUser.GetId()) != null)
                {
                    SceneObjManager.Instance.FindObj(homeUser.GetId()).GetCharacterInfo().IsDead = false;
                    SceneObjManager.Instance.FindObj(homeUser.GetId()).GetCharacterInfo().GfxStateFlag = 0;
                    GfxForLogicThread.QueueGfxAction<int>(GfxImpactSystem.Instance.StopAllGfxImpact, SceneObjManager.Instance.FindObj(homeUser.GetId()).GetActorId());
                }
                //玩家的输入
                PlayerControl.Instance.EnableMoveInput = true;
                PlayerControl.Instance.EnableRotateInput = true;
                PlayerControl.Instance.EnableSkillInput = true;
                GfxForLogicThread.PublishGfxEvent("Gfx_UI_Immediatestate", "LocalPlayer", new object[0]);
            }
        }
        #region 属性加成
        /// <summary>
        /// Registers the lobby role's fighting-score callback for property changes on this user.
        /// Nothing is registered when the user or the current lobby role is null.
        /// </summary>
        internal void HomeUser_Init(UserInfo homeUser)
        {
            if (homeUser != null)
            {
                if (LobbyClient.Instance.CurrentRole != null)
                {
                    homeUser.AddPropertyInfoChangeCB(LobbyClient.Instance.CurrentRole.FightingScoreChangeCB);
                }
            }
        }
        #endregion
        #region 主角相关函数
        /// <summary>
        /// 创建HomeUser
        /// </summary>
        /// <param name="nPlayerID"></param> 
        internal UserInfo CreateHomeUser(int roleId, int nPlayerID)
        {
            // roleId is passed to CreateUser as the instance id and is also kept as
            // m_PlayerSelfId; nPlayerID only goes to the user manager. If creation fails,
            // m_PlayerSelf becomes null, and HomeUser_Init does nothing.
            m_PlayerSelf = CreateUser(roleId, nPlayerID);
            m_PlayerSelfId = roleId;
            HomeUser_Init(m_PlayerSelf);
            return m_PlayerSelf;
        }

        /// <summary>
        /// 根据传入的uiInstId创建用户, 目前他的位置是写在Config中的, 如果需要可以将其获取到的类数据中设置
        /// </summary>
        /// <param name="dwPlayerID"> 用户的ID, 由SERVER分配</param>
        internal UserInfo CreateUser(int uiInstId, int dwPlayerID)
        {
            // After the manager creates the user, it gets the scene context, a new SkillController
            // bound to it, that controller's Init, and, only if a spatial system exists, an entry
            // in the spatial index. A null user from the manager is returned as is.
            UserInfo pkUserInfo = m_UserMgr.AddUser(uiInstId, dwPlayerID);
            if (pkUserInfo != null)
            {
                pkUserInfo.SceneContext = m_SceneContext;
                //初始化技能控制器
                pkUserInfo.SkillController = new SkillController(pkUserInfo, GfxSkillSystem.Instance);
                //初始化特效
                pkUserInfo.SkillController.Init();
                //更新用户的空间索引
                if (m_SpatialSystem != null)
                {
                    m_SpatialSystem.AddObj(pkUserInfo.SpaceObject);
                }
            }
            return pkUserInfo;
        }

        /// <summary>
        /// 创建用户, 目前他的位置是写在Config中的, 如果需要可以将其获取到的类数据中设置
        /// </summary>
        /// <param name="dwPlayerID"> 用户的ID, 由SERVER分配</param>
        internal UserInfo AddUser(int dwPlayerID)
        {
            // Same set-up as CreateUser, but the user manager is called with the player id alone.
            UserInfo pkUserInfo = m_UserMgr.AddUser(dwPlayerID);
            if (pkUserInfo != null)
            {
                pkUserInfo.SceneContext = m_SceneContext;
                //初始化技能控制器
                pkUserInfo.SkillController = new SkillController(pkUserInfo, GfxSkillSystem.Instance);
                //初始化特效
                pkUserInfo.SkillController.Init();
                //更新用户的空间索引
                if (m_SpatialSystem != null)
                {
                    m_SpatialSystem.AddObj(pkUserInfo.SpaceObject);
                }
            }
            return pkUserInfo;
        }
        #endregion
        #region //网络相关

        /// <summary>
        /// 撞障碍物消息
        /// </summary>
        /// <param name="bNoWhere">某处没有路 </param>
        internal void SendMsgMoveMeetObstacel(bool bNoWhere)
        {
            // The message is sent when the player is not in a wall or when bNoWhere is true, and
            // only if the home user exists.
            if (IsInWall() == false || bNoWhere)
            {
                UserInfo pkHomeUser = m_PlayerSelf;
                if (pkHomeUser != null)
                {
                    MovementStateInfo pkMovInfo = pkHomeUser.GetMovementStateInfo();

                    Msg_CRC_MoveMeetObstacle msg = new Msg_CRC_MoveMeetObstacle();
                    // Only the X and Z coordinates are sent, each encoded through
                    // ProtoHelper.EncodeFloat. The height is not part of the message.
                    msg.cur_pos_x = ProtoHelper.EncodeFloat(pkMovInfo.PositionX);
                    msg.cur_pos_z = ProtoHelper.EncodeFloat(pkMovInfo.PositionZ);
                    NetworkSystem.GetInstance().SendMessage(MessageDefine.Msg_CRC_MoveMeetObstacle, msg);
                    // Called after each send, to reset the obstacle timer.
                    ReSetMeetObstacelTime(true);
                }
            }
        }

        internal void ClientRespondMoveMeetObstacle(float svr_cur_post_x, float svr_cur_post_z)
        {
            // When m_IsChangeWeapon is set, the server-corrected position is ignored.
            if (!m_IsChangeWeapon)
            {
                // Otherwise, the position returned by the server is passed on to PlayerControl to
                // correct the local player.
                PlayerControl.Instance.RespondResultPosition(svr_cur_post_x, svr_cur_post_z);
            }
        }
        #endregion
        #region ToGfx相关函数和事件
        internal void PutMessageNoticeDict(string data, params object[] arguments)
        {
            // The text is built by Dict.Format from data and the arguments, then published to the
            // UI as a one-element argument array.
            string str = Dict.Format(data, arguments);
            GfxForLogicThread.PublishGfxEvent("Event_Gfx_UI_AddShowMessage", "LocalPlayer", new object[] { str });
        }

        #endregion
        #region 技能系统

        internal void SetupUserSkills(UserInfo user)
        {
            // Skills are only rebuilt when there is a user and a current lobby role. A null lobby
            // skill list leaves the user's existing skills untouched.
            if (user != null
                && LobbyClient.Instance.CurrentRole != null)
            {
                List<MitaTec.SkillInfo> lobbySkillInfos = LobbyClient.Instance.CurrentRole.SkillInfos;
                if (lobbySkillInfos != null)
                {
                    // Five slots, where index j stands for slot position j + 1. A slot that no
                    // lobby skill fills keeps SkillId 0.
                    SkillInfo[] lastSkills = new SkillInfo[]{new SkillInfo(0, 0), 
                                                            new SkillInfo(0, 0),
                                                            new SkillInfo(0, 0),
                                                            new SkillInfo(0, 0),
                                                            new SkillInfo(0, 0)};
                    int i = 0; // 选取default组合技能配置 (暂时)
                    int slotIndex = 0;
                    if (i >= 0)
                    {
                        for (slotIndex = 0; slotIndex < lastSkills.Length; slotIndex++)
                        {
                            for (int k = 0; k < lobbySkillInfos.Count; k++)
                            {
                                // Preset 0 is used. A lobby skill lands in the slot whose number
                                // equals its preset position, e.g. a preset value of 3 puts it at
                                // index 2. The first lobby skill found for a slot wins through the
                                // break, and skills whose preset matches none of positions 1 to 5
                                // are not placed.
                                if ((int)lobbySkillInfos[k].Postions.Presets[i] == slotIndex + 1)
                                {
                                    lastSkills[slotIndex].SkillId = lobbySkillInfos[k].SkillId;
                                    lastSkills[slotIndex].SkillLevel = lobbySkillInfos[k].SkillLevel;
                                    break;
                                }
                            }
                        }
                    }
                    //添加到本次进入游戏中的技能 
                    user.GetSkillStateInfo().RemoveAllSkill();
                    // Slots with SkillId 0 are skipped. Each filled slot becomes a new SkillInfo
                    // with the lobby level, with its current slot position recorded for preset 0.
                    for (int j = 0; j < lastSkills.Length; j++)
                    {
                        if (lastSkills[j].SkillId > 0)
                        {
                            SkillInfo skillInfo = new SkillInfo(lastSkills[j].SkillId, 0);
                            skillInfo.SkillLevel = lastSkills[j].SkillLevel;
                            skillInfo.Postions.SetCurSkillSlotPos(0, (SlotPosition)(j + 1));
                            // The category follows the slot position. A position that matches none
                            // of the five comparisons stays kNone.
                            SkillCategory skillCategory = SkillCategory.kNone;
                            if (j + 1 == (int)SlotPosition.kSkillA)
                            {
                                skillCategory = SkillCategory.kSkillA;
                            }
                            else if (j + 1 == (int)SlotPosition.kSkillB)
                            {
                                skillCategory = SkillCategory.kSkillB;
                            }
                            else if (j + 1 == (int)SlotPosition.kSkillC)
                            {
                                skillCategory = SkillCategory.kSkillC;
                            }
                            else if (j + 1 == (int)SlotPosition.kSkillD)
                            {
                                skillCategory = SkillCategory.kSkillD;
                            }
                            else if (j + 1 == (int)SlotPosition.kBlock)
                            {
                                skillCategory = SkillCategory.kBlock;
                            }
                            skillInfo.Category = skillCategory;
                            user.GetSkillStateInfo().AddSkill(skillInfo);
                            // 添加继承技 
                            SetUpgradeSkill(user, skillInfo.SkillId, skillCategory, skillInfo.SkillLevel);
                        }
                    }
                    // 配置添加技 (机器人用)
                    List<SkillInfo> curSkillist = user.GetSkillStateInfo().GetAllSkill();
                    // The fixed skill list comes from the player config for the user's link id.
                    // Ids the user already has are skipped, and each new one is created at level
                    // 1.
                    PlayerConfig cfg = PlayerConfigProvider.Instance.GetPlayerConfig(user.GetLinkId());
                    if (cfg != null && cfg.m_FixedSkillList != null && cfg.m_FixedSkillList.Count > 0 && curSkillist != null)
                    {
                        foreach (int fixedSkillId in cfg.m_FixedSkillList)
                        {
                            if (user.GetSkillStateInfo().GetSkillInfoById(fixedSkillId) == null)
                            {
                                SkillInfo info = new SkillInfo(fixedSkillId, 1);
                                // A fixed skill that would share a dedicated category with a skill
                                // already present is demoted to kNone. Attack and kNone skills
                                // keep their category.
                                if (info.Category != SkillCategory.kAttack && info.Category != SkillCategory.kNone
                                    && curSkillist.Find((skillInfo) => { return skillInfo.Category == info.Category; }) != null)
                                {
                                    info.Category = SkillCategory.kNone;     //强行添加的技能类型一定是未知的（避免与专用槽冲突）
                                }
                                user.GetSkillStateInfo().AddSkill(info);
                            }
                        }
                    }
                    // ResetSkill runs once, after slots, upgrade chains and fixed skills are all
                    // in place; the skill controller then chains the skills it now has.
                    user.ResetSkill();
                    // The controller is initialised again only if CreateUser or AddUser has
                    // already given the user one.
                    if (null != user.SkillController)
                    {
                        user.SkillController.Init();
                    }
                }
            }
        }

        /// <summary>
        /// 添加继承技
        /// </summary>
        internal bool SetUpgradeSkill(UserInfo user, int skillId, SkillCategory category, int skillLevel)
        {
            // Returns false only for a null user. A skill with no data or no next skill still
            // returns true without adding anything.
            if (user == null)
            {
                return false;
            }
            SkillLogicData skillData = SkillLogicDataProvider.Instance.GetSkillLogicData(skillId);
            // Recurses along NextSkillId: for example, 101 → 102 → 103 adds 102 and then 103, and
            // stops when the data is missing or NextSkillId is not positive.
            if (skillData != null && skillData.NextSkillId > 0)
            {
                SkillInfo nextSkill = new SkillInfo(skillData.NextSkillId, 0);
                nextSkill.SkillLevel = skillLevel;
                nextSkill.Category = category;
                user.GetSkillStateInfo().AddSkill(nextSkill);
                SetUpgradeSkill(user, nextSkill.SkillId, category, skillLevel);
            }
            return true;
        }
        #endregion
        private void AdjustSceneId(ref int _sceneId)
        {
            // m_DefaultSceneId is replaced when it is unknown or not type 0. During the scan, every
            // type-0 entry overwrites it, so the last one enumerated wins. If none exist, it keeps
            // its old value.
            SceneConfig data = SceneConfigProvider.Instance.GetSceneConfigById(m_DefaultSceneId);
            //如果不是单人副本ID，则另外选择一个单人副本ID
            if (data == null || data.m_Type != 0)
            {
                // Every value in the scene config table is tried as a SceneConfig; values of any
                // other type are skipped.
                foreach (KeyValuePair<int, object> kvp in SceneConfigProvider.Instance.SceneConfigMgr.GetData())
                {
                    data = kvp.Value as SceneConfig;
                    if (data != null && data.m_Type == 0)
                    {
                        m_DefaultSceneId = data.m_Id;
                    }
                }
            }
            {
                // A requested scene that is unknown or not type 0 falls back to m_DefaultSceneId. The
                // warning logs both ids.
                SceneConfig sceneConfig = SceneConfigProvider.Instance.GetSceneConfigById(_sceneId);
                //如果不是默认场景，则降级到默认场景
                if (sceneConfig == null || sceneConfig.m_Type != 0)
                {
                    LogSystem.Warn("send instance switch message, {0}-->{1}", _sceneId, m_DefaultSceneId);
                    // _sceneId is passed by ref, so the caller sees the fallback id after the
                    // call.
                    _sceneId = m_DefaultSceneId;
                }
            }

        }
        /// <summary>
        /// 显示战斗结束，返回选人界面的UI
        /// </summary>
        internal void ShowFightingDoneTip()
        {
            // The scene kinds are checked in order: single PVE, multi PVE, then the PvP-like
            // kinds, then everything else. Each of the first three uses its own exit callback.
            if (IsPveScene())
            {
                GfxForLogicThread.PublishGfxEvent("Event_Gfx_UI_AddExitApplyWindow", "LocalPlayer", Dict.Get("800059"),
                Dict.Get("4"), null, null, new MyAction<int>(OnClickExitPveBtn), true);
            }
            else if (IsMultiPveScene())
            {
                GfxForLogicThread.PublishGfxEvent("Event_Gfx_UI_AddExitApplyWindow", "LocalPlayer", Dict.Get("800060"),
                    Dict.Get("800057"), null, null, new MyAction<int>(OnClickExitMultiPveBtn), true);
            }
            else if (IsPvpScene() 
                || IsMpvpScene() 
                || IsCorpsBattleScene())
            {
                // For PvP, MPvP and corps battle, the window is shown only while the team end flag
                // is false, and this branch does not change the flag.
                if (NetworkSystem.GetInstance().IsTeamEnd() == false)
                {
                    GfxForLogicThread.PublishGfxEvent("Event_Gfx_UI_AddExitApplyWindow", "LocalPlayer", Dict.Get("800060"),
                         Dict.Get("800057"), null, null, new MyAction<int>(OnClickExitMpvpBtn), true);
                }
            }
            else
            {
                if (NetworkSystem.GetInstance().IsTeamEnd() == false)
                {
                    // In any other scene, the window event gets a single false argument, and the
                    // team end flag is then set, so a repeated call in such a scene publishes
                    // nothing.
                    GfxForLogicThread.PublishGfxEvent("Event_Gfx_UI_AddExitApplyWindow", "LocalPlayer", new object[] { false });
                    NetworkSystem.GetInstance().SetTeamEnd(true);
                }
            }
        }

        #region Action，Func委托封装函数，可以传入0-16个参数
        internal void DelayExecuteAction(MyAction action)
        {
            // Queued actions run later through m_DelayActionProcessor, not at the time of the call.
            m_DelayActionProcessor.QueueAction(action);
        }

        /// <summary>
        /// The action overload above has its own queue call; every other overload in this region
        /// passes through here.
        /// </summary>
        internal void DelayExecuteAction(Delegate action, object[] args)
        {
            // The typed overloads below end here: the delegate and its boxed arguments are queued
            // on m_DelayActionProcessor and run on a later Update.
            m_DelayActionProcessor.QueueActionWithDelegation(action, args);
        }

        /// <summary>
        /// Each typed overload packs its arguments into an object array in parameter order, boxing
        /// value types, and then uses the Delegate overload.
        /// </summary>
        internal void DelayExecuteAction<T1>(MyAction<T1> action, T1 t1)
        {
            DelayExecuteAction(action, new object[] { t1 });
        }
        internal void DelayExecuteAction<T1, T2>(MyAction<T1, T2> action, T1 t1, T2 t2)
        {
            DelayExecuteAction(action, new object[] { t1, t2 });
        }
        internal void DelayExecuteAction<T1, T2, T3>(MyAction<T1, T2, T3> action, T1 t1, T2 t2, T3 t3)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4>(MyAction<T1, T2, T3, T4> action, T1 t1, T2 t2, T3 t3, T4 t4)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5>(MyAction<T1, T2, T3, T4, T5> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6>(MyAction<T1, T2, T3, T4, T5, T6> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7>(MyAction<T1, T2, T3, T4, T5, T6, T7> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15 });
        }
        /// <summary>
        /// The widest action overload takes sixteen arguments, the limit the MyAction family
        /// reaches in this file.
        /// </summary>
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16>(MyAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16 });
        }
        /// <summary>
        /// The function overloads go through the same queue; with no arguments an empty array is
        /// passed. The function's return value is not handed back to the caller of
        /// DelayExecuteAction.
        /// </summary>
        internal void DelayExecuteAction<R>(MyFunc<R> action)
        {
           DelayExecuteAction(action, new object[] { });
        }
        /// <summary>
        /// Like the action overloads, the argument is boxed into an object array and the function
        /// only runs when the queue processes it.
        /// </summary>
        internal void DelayExecuteAction<T1, R>(MyFunc<T1, R> action, T1 t1)
        {
            DelayExecuteAction(action, new object[] { t1 });
        }
        internal void DelayExecuteAction<T1, T2, R>(MyFunc<T1, T2, R> action, T1 t1, T2 t2)
        {
            DelayExecuteAction(action, new object[] { t1, t2 });
        }
        internal void DelayExecuteAction<T1, T2, T3, R>(MyFunc<T1, T2, T3, R> action, T1 t1, T2 t2, T3 t3)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, R>(MyFunc<T1, T2, T3, T4, R> action, T1 t1, T2 t2, T3 t3, T4 t4)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, R>(MyFunc<T1, T2, T3, T4, T5, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, R>(MyFunc<T1, T2, T3, T4, T5, T6, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9 });
        }
        internal void DelayExecuteAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10)
        {

            DelayExecuteAction(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10 });
        }
        #endregion
        #endregion

        // Obstacle bookkeeping of SendMsgMoveMeetObstacel with no body in the tree: the player is
        // never taken to be inside a wall, and there is no timer to reset.
        private bool IsInWall()
        {
            return false;
        }

        private void ReSetMeetObstacelTime(bool reset)
        {
        }
    }
}
