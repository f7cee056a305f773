/*
 * Sets up and tears down the client game world for a scene. InitWorld removes the actors of the
 * listed users and NPCs, then resets the managers, subsystems and per-world counters.
 * LoadConfigData fills the config provider singletons and builds scroll-message entries from one
 * of them. InitScene and CreateLocalHostPlayer populate the active scene: they register NPCs for
 * enabled units, and CreateLocalHostPlayer builds the local player from the lobby's current role.
 * Its gear lookups read ItemConfigProvider, so the config must be loaded before it runs. The
 * Correct* methods copy user or NPC display data into GfxUserInfo objects and publish them to the
 * graphics side as events.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using GfxModule.Skill;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 世界系统(状态机)
    /// </summary>
    public partial class WorldSystem
    {        
        /// <summary>
        /// The two removal loops read the user and NPC managers' lists to find which actor ids to
        /// drop, so they must run before m_UserMgr.Reset and m_NpcMgr.Reset further down; once the
        /// managers are reset those ids can no longer be found here.
        /// </summary>
        internal void InitWorld()
        {           
            LogSystem.Info("WorldSystem.Clear()");

            // 清除所有的GameActor
            ClearAllGameActor();

            // 清场(清除所有角色，所有场景数据)
            for (LinkedListNode<UserInfo> i = m_UserMgr.Users.FirstValue; i != null; i = i.Next)
            {
                // Null values in the user list are skipped instead of stopping the walk, so one
                // empty node does not leave later users' actors in place.
                UserInfo user = i.Value;
                if (user != null)
                {
                    GameActorManager.Instance.RemoveActor(user.GetId());
                }
            }
            for (LinkedListNode<NpcInfo> i = m_NpcMgr.Npcs.FirstValue; i != null; i = i.Next)
            {
                NpcInfo npc = i.Value;
                if (npc != null)
                {
                    // NPC actors go through RemoveNpcActor, a different call from the RemoveActor
                    // used for users, so a new kind of character needs its own removal path here.
                    GameActorManager.Instance.RemoveNpcActor(npc.GetId());
                }
            }

            LogSystem.Info("World.Clear ResetUniqueID");
            // Ids and manager contents are reset only after the actors built from them have been
            // removed above.
            m_SceneContext.ResetUniqueId();
            m_UserMgr.Reset();
            m_NpcMgr.Reset();
            m_SceneLogicInfoMgr.Reset();
            m_SceneLogicSystem.Reset();
            m_SpatialSystem.Reset();
            m_AiSystem.Reset();

            m_BlackBoard.Reset();

            // Clearing the guid map stops guids from the previous world from resolving to object
            // ids that the reset managers no longer hold.
            m_GuidToObjId.Clear();
            m_LastSendTime = 0;
            vF1uU4fRAZ = 0;
            // Every counter here returns to zero except this one, which starts at 2 and
            // m_CurMpvpHealthBarUserId, which starts at -1; keep these starting values when adding fields.
            zutWy0BFwJ = 2;
            IZLWdCTeTL = 0;
            m_LastStuckCheckTime = 0;
            m_CurMpvpHealthBarUserId = -1;
        
            // These are process-wide singletons rather than members of this world, so they do not
            // reset with the managers above and must be reset explicitly here.
            GameItem.GameItemUtility.Reset();
            BulletTimeManager.Instance.Clear();
            // The time scale is reset as well as the bullet-time list being cleared, so a scale
            // left changed when the world was torn down is not inherited by the next scene.
            BulletTimeManager.Instance.ResetTimeScale();
            StorySystem.StoryConfigManager.Instance.Clear();            
        }

        /// <summary>
        /// All loads share one try block, so an exception from any provider is logged and every
        /// provider after it, plus the scroll-message list, stays unloaded. Place a new provider
        /// after the providers whose data it reads. Nothing here clears WCJuBiuVpA, so a second
        /// call adds the scroll messages to it again.
        /// </summary>
        internal void LoadConfigData()
        {
            try
            {            
                //Staging场景
                SceneConfigProvider.Instance.Load("Config/Scene.xml");
                SceneDropOutProvider.Instance.Load("Config/SceneDropOut.xml");

                DynamicResCacheProvider.Instance.LoadForClient();
                StaticResCacheDataProvider.Instance.LoadForClient();                
                ClickNpcConfigProvider.Instance.LoadForClient();                   
                StoryDlgConfigProvider.Instance.LoadForClient();                   
                ActionConfigProvider.Instance.LoadForClient();
                NpcConfigProvider.Instance.LoadForClient();
                NpcLevelupConfigProvider.Instance.LoadForClient();
                PlayerConstantConfigProvider.Instance.LoadForClient();
                PlayerConfigProvider.Instance.LoadForClient();
                PlayerLevelupConfigProvider.Instance.LoadForClient();
                PlayerLevelupExpConfigProvider.Instance.LoadForClient();
                AttributeScoreConfigProvider.Instance.LoadForClient();
                AiActionConfigProvider.Instance.LoadForClient();
                AiConfigProvider.Instance.LoadForClient();
                AiSkillComboListProvider.Instance.LoadForClient();
                SceneWaypointConfigProvider.Instance.LoadForClient();
                ItemConfigProvider.Instance.LoadForClient();
                SetsConfigProvider.Instance.LoadForClient();
                ItemAttributeConfigProvider.Instance.LoadForClient();
                ItemLevelupConfigProvider.Instance.LoadForClient();
                ItemCompoundConfigProvider.Instance.LoadForClient();
                ItemCombineConfigProvider.Instance.LoadForClient();
                XSoulLevelConfigProvider.Instance.LoadForClient();              
                EquipmentConfigProvider.Instance.LoadForClient();
                BuyStaminaConfigProvider.Instance.LoadForClient();
                AppendAttributeConfigProvider.Instance.LoadForClient();
                LegacyLevelupConfigProvider.Instance.LoadForClient();
                LegacyComplexAttrConfigProvider.Instance.LoadForClient();
                ArenaBaseConfigProvider.Instance.LoadForClient();
                ArenaBuyFightCountConfigProvider.Instance.LoadForClient();
                ArenaPrizeConfigProvider.Instance.LoadForClient();
                SoundLogicDataProvider.Instance.LoadForClient();
                SkillLogicDataProvider.Instance.LoadForClient(); 
                ImpactLogicDataProvider.Instance.LoadForClient();
                EffectLogicDataProvider.Instance.LoadForClient();
                // The skill config provider gets BuildIdIndexMap here, not LoadForClient like its
                // neighbours.
                SkillConfigProvider.Instance.BuildIdIndexMap();
                SkillLevelupConfigProvider.Instance.LoadForClient();
                BuffConfigProvider.Instance.LoadForClient();
                SoundConfigProvider.Instance.LoadForClient();
                StrDictionaryProvider.Instance.LoadForClient();
                NewbieGuideConfigProvider.Instance.LoadForClient();                
                SystemGuideConfigProvider.Instance.LoadForClient();
                UiConfigProvider.Instance.LoadForClient();
                LoadingChangeProvider.Instance.LoadForClient();
                LevelLockProvider.Instance.LoadForClient();
                // The server config is the one provider here that is given two paths.
                ServerConfigProvider.Instance.Load("Config/ServerNetWork.xml", "Config/ServerTableItem.xml/");
                MissionConfigProvider.Instance.LoadForClient();
                PartnerConfigProvider.Instance.LoadForClient();
                PartnerLevelUpConfigProvider.Instance.LoadForClient();
                PartnerStageUpConfigProvider.Instance.LoadForClient();
                PartnerEquipmentConfigProvider.Instance.LoadForClient();
                SensitiveWordProvider.Instance.LoadForClient();
                ExpeditionMonsterAttrConfigProvider.Instance.LoadForClient();
                ExpeditionTollgateConfigProvider.Instance.LoadForClient();
                ExpeditionMonsterConfigProvider.Instance.LoadForClient();
                ExpeditionPrizeConfigProvider.Instance.LoadForClient();
                BuyMoneyConfigProvider.Instance.LoadForClient();
                BuyEliteConfigProvider.Instance.LoadForClient();
                RefreshPartnerCombatConfigProvider.Instance.LoadForClient();
                BuyPartnerCombatConfigProvider.Instance.LoadForClient();                
                GowTimeConfigProvider.Instance.LoadForClient();
                GowPrizeConfigProvider.Instance.LoadForClient();
                GowRankConfigProvider.Instance.LoadForClient();
                VipConfigProvider.Instance.LoadForClient();
                VipMedalConfigProvider.Instance.LoadForClient();
                VersionConfigProvider.Instance.LoadForClient();
                MpveMonsterConfigProvider.Instance.LoadForClient();
                MpveBaseConfigProvider.Instance.LoadForClient();
                AttemptAwardConfigProvider.Instance.LoadForClient();
                MobaAwardConfigProvider.Instance.LoadForClient();
                PairAwardConfigProvider.Instance.LoadForClient();
                PlatformDefenseAwardConfigProvider.Instance.LoadForClient();
                
                AwardItemConfigProvider.Instance.LoadForClient();
                MpveAwardUIConfigProvider.Instance.LoadForClient();
                SignInRewardConfigProvider.Instance.LoadForClient();
                MonthCardConfigProvider.Instance.LoadForClient();
                GiftConfigProvider.Instance.LoadForClient();
                
                WeeklyLoginConfigProvider.Instance.LoadForClient();
                OnlineDurationRewardConfigProvider.Instance.LoadForClient();
                PaymentConfigProvider.Instance.LoadForClient();
                PaymentRebateConfigProvider.Instance.LoadForClient();
                GrowthFundConfigProvider.Instance.LoadForClient();
                ChapterStarsAwardProvider.Instance.LoadForClient();
                FirstPayRewardConfigProvider.Instance.LoadForClient();
                MorrowRewardConfigProvider.Instance.LoadForClient();
                LoginLotteryConfigProvider.Instance.LoadForClient();
                LoginLotteryItemConfigProvider.Instance.LoadForClient();
                // The loop at the end of this method reads this provider's data, so its load must
                // stay ahead of that loop.
                ScrollMessageConfigProvider.Instance.LoadForClient();
                UIMapNpcTypeProvider.Instance.LoadForClient();
                                
                SecretAreaProvider.Instance.LoadForClient();
                NotificationConfigProvider.Instance.LoadForClient();

                CameraConfigProvider.Instance.LoadForClient();

                HitSoundConfigProvider.Instance.LoadForClient();
                
                MainCityConfigProvider.Instance.LoadForClient();

                EquipmentUpgradeStarConfigProvider.Instance.LoadForClient();
                EquipmentGridEnhanceConfigProvider.Instance.LoadForClient();

                CorpsConfigProvider.Instance.LoadForClient();
                CorpsTollgateConfigProvider.Instance.LoadForClient();
                CorpsCharpterConfigProvider.Instance.LoadForClient();
                CorpsDamagePrizeConfigProvider.Instance.LoadForClient();
                CorpsBattleConfigProvider.Instance.LoadForClient();
                CorpsBattleRewardConfigProvider.Instance.LoadForClient();
                CorpsBattleKillRewardConfigProvider.Instance.LoadForClient();
                CorpsBattleUIConfigProvider.Instance.LoadForClient();

                LotteryPoolConfigProvider.Instance.LoadForClient();
                LotteryRuleConfigProvider.Instance.LoadForClient();
                CustomShopConfigProvider.Instance.LoadForClient();
                TalentDungeonConfigProvider.Instance.LoadForClient();
                ItemDropConfigProvider.Instance.LoadForClient();
                BuyFightCountConfigProvider.Instance.LoadForClient();
                QueryCostConfigProvider.Instance.LoadForClient();
                PartnerCombatConfigProvider.Instance.LoadForClient();
                FightingScoreRankConfigProvider.Instance.LoadForClient();
                LootBaseConfigProvider.Instance.LoadForClient();
                LootDomainConfigProvider.Instance.LoadForClient();
                InviteRewardConfigProvider.Instance.LoadForClient();
                
                //移动端配置
                MobilesSettingsProvider.Instance.LoadForClient();

                //参数表
                ParaListConfigProvider.Instance.LoadForClient();

                // 称号配置
                TitleBaseConfigProvider.Instance.LoadForClient();
                TitleContentConfigProvider.Instance.LoadForClient();

                // 色晶系统配置
                ItemRefiningConfigProvider.Instance.LoadForClient();

                // 多人竞技场
                MpvpBaseConfigProvider.Instance.LoadForClient();
                MpvpPrizeConfigProvider.Instance.LoadForClient();

                SceneFsparaConfigProvider.Instance.LoadForClient();

                ExchangeShopButtonConfigProvider.Instance.LoadForClient();

                FieldConfigProvider.Instance.LoadForClient();

                DropPoolConfigProvider.Instance.LoadForClient();

                DropRuleConfigProvider.Instance.LoadForClient();

                SaleBuyCatalogProvider.Instance.LoadForClient();

                RefineBaseConfigProvider.Instance.LoadForClient();

                RefineEquipConfigProvider.Instance.LoadForClient();

                // Turns each scroll-message config row into a ScrollMessageInfo with display-ready
                // fields and adds it to WCJuBiuVpA.
                foreach (KeyValuePair<int, object> i in ScrollMessageConfigProvider.Instance.ScrollMessageConfigMgr.GetData())
                {
                    // The as cast gives null for a value that is not a ScrollMessageConfig, and
                    // the field read on the next line then throws. The catch below logs the
                    // exception, and the remaining rows are not added.
                    var conf = i.Value as ScrollMessageConfig;
                    ScrollMessageInfo info = new ScrollMessageInfo();
                    info.m_Week = conf.m_Week;
                    // Start and end share one fixed date, so only hour and minute carry meaning
                    // and the two compare as times of day. For example, hour 20 and minute 30 give
                    // 20:30:00. An hour outside 0–23 or a minute outside 0–59 makes the DateTime
                    // constructor throw, which the catch logs.
                    info.m_StartTime = new DateTime(1970, 1, 1, conf.m_StartHour, conf.m_StartMinute, 0);
                    info.m_EndTime = new DateTime(1970, 1, 1, conf.m_EndHour, conf.m_EndMinute, 0);
                    // The configured interval is multiplied by 1000, so a value of 30 is stored as
                    // 30000.
                    info.m_Interval = conf.m_Interval*1000;
                    // The message is resolved through Dict.Get once at load time, so the stored
                    // text is whatever the dictionary returns now, not at display time.
                    info.m_Message = Dict.Get(conf.m_Message);
                    info.m_Count = conf.m_ScrollCount;
                    info.m_LastTime = 0;
                    WCJuBiuVpA.Add(info);
                }
            }
            catch (Exception err)
            {
                LogSystem.Error("WorldSystem.LoadConfigData Exception:{0}\n{1}", err.Message, err.StackTrace);
            }
        }

        /// <summary>
        /// Gives each enabled unit of the active scene an NPC and a controller. An NPC already
        /// registered for the unit id is reused, otherwise one is added, and disabled units are
        /// skipped. If AddNpc returns null, that unit gets no controller. A second call reuses the
        /// NPCs but calls CreateController for them again.
        /// </summary>
        internal void InitScene()
        {
            Data_Scene scene = GetRunningSceneLogicData().GetActiveScene();

            // 创建场景Unit
            foreach (KeyValuePair<int, object> i in scene.m_UnitMgr.GetData())
            {
                // A value that is not a Data_Unit gives null, and reading m_IsEnable then throws.
                // This method has no catch, so the exception reaches the caller.
                Data_Unit unitData = i.Value as Data_Unit;

                if (unitData.m_IsEnable)
                {
                    NpcInfo npcInfo = m_NpcMgr.GetNpcInfoByUnitId(unitData.GetId());
                    if (npcInfo==null)
                    {
                        npcInfo = m_NpcMgr.AddNpc(unitData);
                    }                                       

                    if (npcInfo != null)
                    {
                        npcInfo.SetAIEnable(true);
                        GameActorManager.Instance.CreateController(npcInfo.GetId());                        
                    }
                }
            }
        }

        /// <summary>
        /// Removes the local player's actor and controller and notifies the graphics side; it
        /// returns at once when there is no local user. LOGIC_LOCALHOST_OUT is published before
        /// RemoveActor because the ActorId comes from the actor being removed. The UserInfo stays
        /// set as the local user, since nothing here replaces it. Exceptions are logged and not
        /// rethrown, so a failure part-way leaves the later steps undone.
        /// </summary>
        internal void ClearLocalHostPlayer()
        {
            try
            {
                // 清除上一个MyHero
                UserInfo oldMyHero = GetLocalUserInfo();
                if (oldMyHero == null)
                    return;

                // 通知GObject View 删除
                GameActor tmpGo = GameActorManager.Instance.GetActor(oldMyHero.GetId());
                if (tmpGo != null)
                {
                    GfxForLogicThread.PublishGfxEvent(GfxEventId.LOGIC_LOCALHOST_OUT, Utility.FROM_LOGIC_TO_GFX, tmpGo.ActorId());
                }

                // 1. remove localhost MyHero gameactor
                GameActorManager.Instance.RemoveActor(oldMyHero.GetId());

                // 2. reset skill controller
                GameActorManager.Instance.RemoveController(oldMyHero.GetId());

                // 3. correct gfx user info
                Instance.CorrectGfxUserInfo(oldMyHero.GetId());

                // 4. send plot character out event

                GameActor target = GameActorManager.Instance.GetActor(oldMyHero.GetId());
                if (target != null)
                {
                    GfxForLogicThread.SendMessage(GfxEventId.PLOT_CHARACTER_OUT, Utility.FROM_LOGIC_TO_GFX, target.ActorId());
                }

            }
            catch (Exception err)
            {
                LogSystem.Error("WorldSystem.LoadConfigData Exception:{0}\n{1}", err.Message, err.StackTrace);
            }
        }

        //换肤区分标记
        internal void UpdateActiveFashion(FashionDataInfo fashionInfo, FashionInfo.EnumFashionIndex fashionIndex)
        {
        }

        /// <summary>
        /// Rebuilds the local player from LobbyClient's current role. Any previous local user is
        /// removed first. A new user is then created, made local and placed on its camp's scene
        /// unit. It is filled with the role's gear, fashion, legacy, XSoul, talents and partners,
        /// and its attributes, HP, energy and skills are recomputed. Next, the actor for id 1 is
        /// created and shown, scene NPCs not yet registered are added, and elite scenes publish
        /// their wave state.
        /// </summary>
        internal void CreateLocalHostPlayer()
        {
            Instance.WaitMatchSceneId = -1;
            m_StartTime = TimeUtility.GetLocalMilliseconds();

            UserInfo user = GetLocalUserInfo();
            if (user != null)
            {
                // Both the actor and the character record of the old local user are removed before
                // a new one is created, so two local users never coexist in the manager.
                GameActorManager.Instance.RemoveActor(user.GetId());
                RemoveCharacter(user.GetId());
            }

            // CurrentRole must be non-null on entry, because HeroId is read from it here before
            // the null check further down. The literal 1 is paired with CreateEntity(1) and
            // GetActor(1) below, so those three must change together.
            user = CreateUser(1, LobbyClient.Instance.CurrentRole.HeroId);
            SetLocalUserInfo(user);
            // The graphics thread learns the player's id here, right after the user becomes local,
            // so events it receives later can be matched to this player.
            LogicForGfxThread.PlayerSelfId = user.GetId();
            user.SetAIEnable(true);
            user.SetCampId(Instance.CampId);
            // The spawn unit is chosen by camp id. If the active scene has no such unit, position
            // and facing stay as CreateUser left them.
            Data_Unit myHeroData = m_RunningScene.GetActiveScene().GetUnit(GlobalVariables.GetUnitIdByCampId(Instance.CampId));
            if (null != myHeroData)
            {
                user.GetMovementStateInfo().SetPosition(myHeroData.m_Pos);
                user.GetMovementStateInfo().SetFaceDir(myHeroData.m_RotAngle);
                // HP and energy are filled to the maxima of the attributes as they stand now. With
                // a role present they are filled again after UserAttrCalculator.Calc, because gear
                // and talents change those maxima.
                user.SetHp(Operate_Type.OT_Absolute, user.GetActualProperty().HpMax);
                user.SetEnergy(Operate_Type.OT_Absolute, user.GetActualProperty().EnergyMax);
            }

            #region 自动修玩家玩玩家信息错误
            if (null != LobbyClient.Instance.CurrentRole)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;

                // An empty nickname leaves the user's existing name in place.
                if (role.Nickname.Length > 0)
                    user.SetNickName(role.Nickname);

                // Title, VIP medal, refine, level and hero values of zero or below count as
                // absent, so the user keeps what CreateUser gave it for each of them.
                int nTitleId = role.TitleStateInfo.GetActiveTitleId();
                if (nTitleId > 0)
                    user.SetTitleId(nTitleId);

                int nVipId = role.VipMedalId;
                if (nVipId > 0)
                    user.SetVipMedalId(nVipId);

                // The lowest refine level over the role's gear becomes the user's refine id.
                int refineLVMin = role.GetMinRefineLevel();
                if (refineLVMin > 0)
                    user.SetRefineId(refineLVMin);

                if (role.Level > 0)
                    user.SetLevel(role.Level);

                if (role.HeroId > 0)
                    user.SetHeroID(role.HeroId);

                //装备
                if (null != role.Equips)
                {
                    // Each array index i is the equipment slot passed to SetEquipmentData. A slot
                    // is left untouched when its entry is null, its ItemId is zero or negative, or
                    // its id has no item config.
                    for (int i = 0; i < role.Equips.Length; ++i)
                    {
                        if (null != role.Equips[i])
                        {
                            int nItemID = role.Equips[i].ItemId;
                            if (nItemID > 0)
                            {
                                // A fresh ItemDataInfo is filled from the role's item instead of
                                // reusing the role's object, so the user's equipment holds its own
                                // item instances.
                                ItemDataInfo logicItem = new ItemDataInfo(0);
                                logicItem.ItemGuid = role.Equips[i].ItemGuid;
                                logicItem.ItemId = role.Equips[i].ItemId;
                                logicItem.Level = role.Equips[i].Level;
                                logicItem.ItemNum = role.Equips[i].ItemNum;
                                logicItem.RandomProperty = role.Equips[i].RandomProperty;
                                logicItem.EnhanceStarLevel = role.Equips[i].EnhanceStarLevel;
                                logicItem.StrengthLevel = role.Equips[i].StrengthLevel;

                                logicItem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(nItemID);
                                if (null != logicItem.ItemConfig)
                                {
                                    user.GetEquipmentStateInfo().SetEquipmentData(i, logicItem, false);
                                }
                            }
                        }
                    }
                    // Set attributes are updated once, after all slots are filled, not per slot.
                    // This runs even when no item was equipped.
                    user.GetEquipmentStateInfo().UpdateSetsAttr(false);
                }
                //宝石
                if (null != role.Gems)
                {
                    // Gems are indexed twice: i selects the entry in role.Gems and j its slot.
                    // Both go to InlayGem unchanged. The same skips apply as for equipment, plus
                    // an entry with null Slots is skipped whole.
                    for (int i = 0; i < role.Gems.Length; ++i)
                    {
                        if (null != role.Gems[i] && null != role.Gems[i].Slots)
                        {
                            for (int j = 0; j < role.Gems[i].Slots.Length; ++j)
                            {
                                if (null != role.Gems[i].Slots[j])
                                {
                                    int nItemID = role.Gems[i].Slots[j].ItemId;
                                    if (nItemID > 0)
                                    {
                                        ItemDataInfo logicItem = new ItemDataInfo(0);
                                        logicItem.ItemGuid = role.Gems[i].Slots[j].ItemGuid;
                                        logicItem.ItemId = role.Gems[i].Slots[j].ItemId;
                                        logicItem.Level = role.Gems[i].Slots[j].Level;
                                        logicItem.ItemNum = role.Gems[i].Slots[j].ItemNum;
                                        logicItem.RandomProperty = role.Gems[i].Slots[j].RandomProperty;
                                        logicItem.EnhanceStarLevel = role.Gems[i].Slots[j].EnhanceStarLevel;
                                        logicItem.StrengthLevel = role.Gems[i].Slots[j].StrengthLevel;

                                        logicItem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(nItemID);
                                        if (null != logicItem.ItemConfig)
                                        {
                                            user.GetEquipmentStateInfo().InlayGem(i, j, logicItem, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //符文
                if (null != role.Magics)
                {
                    // Magics follow the equipment pattern: index i becomes the SetMagic slot, and
                    // null entries, ids of zero or below and ids without item config are skipped.
                    for (int i = 0; i < role.Magics.Length; ++i)
                    {
                        if (null != role.Magics[i])
                        {
                            int nItemID = role.Magics[i].ItemId;
                            if (nItemID > 0)
                            {
                                ItemDataInfo logicItem = new ItemDataInfo(0);
                                logicItem.ItemGuid = role.Magics[i].ItemGuid;
                                logicItem.ItemId = role.Magics[i].ItemId;
                                logicItem.Level = role.Magics[i].Level;
                                logicItem.ItemNum = role.Magics[i].ItemNum;
                                logicItem.RandomProperty = role.Magics[i].RandomProperty;
                                logicItem.EnhanceStarLevel = role.Magics[i].EnhanceStarLevel;
                                logicItem.StrengthLevel = role.Magics[i].StrengthLevel;

                                logicItem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(nItemID);
                                if (null != logicItem.ItemConfig)
                                {
                                    user.GetEquipmentStateInfo().SetMagic(i, logicItem, false);
                                }
                            }
                        }
                    }
                }
                //精炼
                if (null != role.Refines)
                {
                    // Only the level of each refine entry is copied. Entries with level zero or
                    // below are skipped and leave that refine slot unchanged.
                    for (int i = 0; i < role.Refines.Length; ++i)
                    {
                        if (null != role.Refines[i])
                        {
                            int refineLv = role.Refines[i].Level;
                            if (refineLv > 0)
                            {
                                RefineInfo logicRedfine = new RefineInfo();
                                logicRedfine.Level = refineLv;
                                user.GetEquipmentStateInfo().SetRefine(i, logicRedfine, false);
                            }
                        }
                    }
                }
                //勋章
                user.GetMedalStateInfo().SetMedalData(nVipId, false);

                //时装
                for (int i = 0; i < 3; ++i)
                {
                    // Fashion indices 0, 1 and 2 are walked as EnumFashionIndex values. A slot the
                    // role has nothing dressed in is set to null, clearing it on the user. A
                    // dressed slot gets a new FashionDataInfo filled by CopyFrom. The show/hide
                    // flag is copied for every slot in both cases. ResetPlayerFashion repeats this
                    // loop, so a change here belongs there too.
                    FashionDataInfo roleFashion = role.FashionDressedByEnumIdx((FashionInfo.EnumFashionIndex)i);

                    if (null == roleFashion)
                    {
                        user.SetDressedFashion(null, (FashionInfo.EnumFashionIndex)i,false,false);
                    }
                    else
                    {
                        FashionDataInfo logicFashion = new FashionDataInfo();
                        logicFashion.CopyFrom(roleFashion);
                        user.SetDressedFashion(logicFashion, (FashionInfo.EnumFashionIndex)i,false,false);
                    }

                    user.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i, role.GetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i));
                }

                RefreshXSoulCustomPropertyRangeArray(user);

                if (null != role.Legacys)
                {
                    for (int i = 0; i < role.Legacys.Length; ++i)
                    {
                        // Only unlocked legacy slots are touched. ResetLegacyData runs before the
                        // item check, so an unlocked slot with no valid item ends up reset but
                        // empty. Unlike equipment, the legacy item copies no guid, star or
                        // strength level.
                        if (null != role.Legacys[i] && role.Legacys[i].IsUnlock)
                        {
                            user.GetLegacyStateInfo().ResetLegacyData(i, false);

                            int nItemID = role.Legacys[i].ItemId;
                            if (nItemID > 0)
                            {
                                ItemDataInfo logicItem = new ItemDataInfo(0);
                                logicItem.ItemId = nItemID;
                                logicItem.Level = role.Legacys[i].Level;
                                logicItem.ItemNum = role.Legacys[i].ItemNum;
                                logicItem.RandomProperty = role.Legacys[i].RandomProperty;
                                logicItem.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(nItemID);
                                if (null != logicItem.ItemConfig)
                                {
                                    user.GetLegacyStateInfo().SetLegacyData(i, logicItem, false);
                                }
                            }
                        }
                    }
                    // The complex legacy attributes are updated once, after all slots are set.
                    user.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
                }

                //战魂
                LoadXSoulData(user, role);

                // The user gets a copy of the role's talents, which InitTalent then reads. A null
                // TalentManager on the role throws here.
                user.TalentManager = role.TalentManager.Copy();

                InitTalent(user);

                if (null != role.PartnerStateInfo)
                {
                    // Only the role's active partners are passed to the user.
                    user.SetPartnerInfo(role.PartnerStateInfo.GetActivePartners());
                }
                if (IsPvapScene())
                {
                    CalcPvapHeroExtraAtt(user);
                }

                // The role's fighting score follows the attributes from here on.
                HomeUser_Init(user);
                // 重新计算基础属性
                UserAttrCalculator.Calc(user);

                // HP and energy are refilled to the maxima just computed by Calc.
                user.SetHp(Operate_Type.OT_Absolute, user.GetActualProperty().HpMax);
                user.SetEnergy(Operate_Type.OT_Absolute, user.GetActualProperty().EnergyMax);

                // The role's skills.
                SetupUserSkills(user);
                // The logged skill count is read after SetupUserSkills, so it reflects the skills
                // just set up.
                LogSystem.Info("WorldSystem.CreateLocalHostPlayer: hero {0}, {1} skills, fighting score {2}", role.HeroId, user.GetSkillStateInfo().GetAllSkill().Count, role.FightingScore);

            }
            #endregion

            GameActorManager.Instance.CreateEntity(1);            

            // The as cast yields null if actor 1 is missing or not a GameActor, and the
            // visibility, animation and FX steps are then skipped.
            GameActor by = GameActorManager.Instance.GetActor(1) as GameActor;
            if (null != by)
            {
                by.Visible = true;
                by.UpdateAnim();
                by.ResetEntityFX();
            }

            //创建场景已经存在的非动态怪
            foreach (KeyValuePair<int, object> i in GetRunningSceneLogicData().GetActiveScene().m_UnitMgr.GetData())
            {
                // Unlike InitScene, this loop gives AI, an NpcSkillController, a controller and
                // graphics info only to NPCs it adds now. NPCs already registered for a unit are
                // left as they are.
                Data_Unit unitData = i.Value as Data_Unit;
                if (unitData.m_IsEnable)
                {
                    NpcInfo npcInfo = m_NpcMgr.GetNpcInfoByUnitId(unitData.GetId());
                    if (npcInfo == null)
                    {
                        npcInfo = m_NpcMgr.AddNpc(unitData);
                        if (null != npcInfo)
                        {
                            npcInfo.SetAIEnable(true);
                            // The skill controller is attached before CreateController runs for
                            // this NPC.
                            npcInfo.SkillController = new NpcSkillController(npcInfo, GfxSkillSystem.Instance);
                            GameActorManager.Instance.CreateController(npcInfo.GetId());
                            SendNpcInfoToGfx(npcInfo, unitData.GetId());
                        }

                    }
                }
            }

            //小怪波数
            if(IsELiteScene())
            {
                // The role's status for this scene resource picks the event. Status 1 publishes 2
                // and the completed time, status 2 publishes the completed hit count in the third
                // argument, and any other status publishes nothing.
                RoleInfo info = LobbyClient.Instance.CurrentRole;
                int Status = info.GetSceneInfo(m_RunningScene.ResId);
                if (Status == 1)
                {
                    GfxForLogicThread.PublishGfxEvent(
                       GfxEventId.REFRESH_CURENTWAVEID, Utility.FROM_LOGIC_TO_GFX, 2, m_RunningScene.GetCurSceneInfo().m_CompletedTime, 0, 0);
                }
                else if(Status == 2)
                {
                    GfxForLogicThread.PublishGfxEvent(
                       GfxEventId.REFRESH_CURENTWAVEID, Utility.FROM_LOGIC_TO_GFX, 0, 0, m_RunningScene.GetCurSceneInfo().m_CompletedHitCount, 0);
                }
            }
            LogSystem.Info("WorldSystem.CreateLocalHostPlayer End.");
        }

        /// <summary>
        /// Gathers display info for each listed user that has an actor and publishes the whole list
        /// in one SET_ALL_GFX_USER_INFO event. Users without an actor are left out, and an empty
        /// list is still published.
        /// </summary>
        internal void CorrectAllGfxUserInfo()
        {
            List<GfxUserInfo> userList = new List<GfxUserInfo>();
            LinkedListDictionary<int, UserInfo> users = UserManager.Users;
            for (LinkedListNode<UserInfo> i = users.FirstValue; i != null; i = i.Next)
            {
                UserInfo user = i.Value;
                if (user == null)
                    continue;

                GameActor target = GameActorManager.Instance.GetActor(user.GetId());
                if (target != null)
                {
                    GfxUserInfo gfxUserInfo = new GfxUserInfo();
                    gfxUserInfo.m_ActorId = target.ActorId();
                    // The hero id sent to the graphics side is the user's link id, not a separate
                    // hero field.
                    gfxUserInfo.m_HeroId = user.GetLinkId();
                    gfxUserInfo.m_Level = user.GetLevel();
                    gfxUserInfo.m_Nick = user.GetNickName();
                    gfxUserInfo.m_TitleId = user.GetTitleId();
                    gfxUserInfo.m_VipMedalId = user.GetVipMedalId();
                    gfxUserInfo.m_RefineId = user.GetRefineId();
                    userList.Add(gfxUserInfo);
                }
            }
            //设置玩家gfx信息
            GfxForLogicThread.PublishGfxEvent(
                GfxEventId.SET_ALL_GFX_USER_INFO, Utility.FROM_LOGIC_TO_GFX, userList);
        }

        /// <summary>
        /// Publishes the same fields as CorrectAllGfxUserInfo for a single user through
        /// SEND_ONE_GFX_USER_INFO; nothing is sent if the user or its actor is missing. Keep the
        /// field set in step with CorrectAllGfxUserInfo.
        /// </summary>
        internal void CorrectGfxUserInfo(int id)
        {
            UserInfo user = UserManager.GetUserInfo(id);
            if (null!=user)
            {
                GameActor target = GameActorManager.Instance.GetActor(user.GetId());
                if (target != null)
                {
                    GfxUserInfo gfxUserInfo = new GfxUserInfo();
                    gfxUserInfo.m_ActorId = target.ActorId();
                    gfxUserInfo.m_HeroId = user.GetLinkId();
                    gfxUserInfo.m_Level = user.GetLevel();
                    gfxUserInfo.m_Nick = user.GetNickName();
                    gfxUserInfo.m_TitleId = user.GetTitleId();
                    gfxUserInfo.m_VipMedalId = user.GetVipMedalId();
                    gfxUserInfo.m_RefineId = user.GetRefineId();
                    //设置玩家gfx信息
                    GfxForLogicThread.PublishGfxEvent(
                        GfxEventId.SEND_ONE_GFX_USER_INFO, Utility.FROM_LOGIC_TO_GFX, gfxUserInfo); 
                }
            }
        }

        /// <summary>
        /// NPC info reuses GfxUserInfo but fills only actor id, link id, level and an empty
        /// nickname. The title, VIP medal and refine fields keep their defaults.
        /// </summary>
        internal void CorrectGfxNpcInfo(int id)
        {
            NpcInfo npc = NpcManager.GetNpcInfo(id);
            if (null != npc)
            {
                NpcActor target = GameActorManager.Instance.GetNpcActor(npc.GetId());
                if (target != null)
                {
                    GfxUserInfo gfxNpcInfo = new GfxUserInfo();
                    gfxNpcInfo.m_ActorId = target.ActorId();
                    gfxNpcInfo.m_HeroId = npc.GetLinkId();
                    gfxNpcInfo.m_Level = npc.GetLevel();
                    gfxNpcInfo.m_Nick = "";
                    //设置npc gfx信息
                    GfxForLogicThread.PublishGfxEvent(
                        GfxEventId.SEND_ONE_GFX_NPC_INFO, Utility.FROM_LOGIC_TO_GFX, gfxNpcInfo);
                }
            }
        }

        /// <summary>
        /// Copies each XSoul part from the role onto the user and sends each part's active impacts
        /// to the user, with the user's own id as the source argument. It returns quietly when the
        /// role has no XSoul info. The user's current position and facing are used as emitter, so
        /// it must run after the user has been placed.
        /// </summary>
        private void LoadXSoulData(CharacterInfo user, RoleInfo role)
        {
            XSoulInfo<XSoulPartInfo> xSoulInfo = role.GetXSoulInfo();
            if (null == xSoulInfo)
            {
                return;
            }

            foreach (KeyValuePair<XSoulPart, XSoulPartInfo> i in xSoulInfo.GetAllXSoulPartData())
            {
                XSoulPartInfo partInfo = i.Value;
                user.GetXSoulInfo().SetXSoulPartData(i.Key, partInfo);
                List<int> activeImpacts = partInfo.GetActiveImpacts();
                foreach (int impactId in activeImpacts)
                {
                    // Position is read afresh for each impact; the user does not move during this
                    // loop, so every impact gets the same emitter point.
                    ScriptRuntime.Vector3 emitterPos = user.GetMovementStateInfo().GetPosition3D();
                    ImpactSystem.Instance.SendImpactToCharacter(user, impactId, user.GetId(), -1, -1,
                        emitterPos, user.GetMovementStateInfo().GetFaceDir());
                }
            }
        }
        
        /// <summary>
        /// For each of four talent attributes that is present and active, finds the user's impact
        /// with that talent's ImpactId and lets the talent adjust it. A missing impact is skipped,
        /// so only impacts already in the user's skill state at the time of the call are adjusted.
        /// A non-null user must have a non-null TalentManager.
        /// </summary>
        public static void InitTalent(CharacterInfo user)
        {
            if (null==user)
            {
                return;
            }
                                    
            // The as cast yields null when the stored attribute is of another type, and that
            // talent is then skipped like an absent one.
            HitRecoverEnergy hitRecoverEnergy = user.TalentManager.GetTalentAttribute(AttributeId.kHitRecoverEnergy) as HitRecoverEnergy;
            if (hitRecoverEnergy != null && hitRecoverEnergy.IsActive)
            {
                ImpactInfo attackImpactInfo = GetImpactInfoById(user, hitRecoverEnergy.ImpactId);
                if (null != attackImpactInfo)
                {
                    hitRecoverEnergy.AdjustImpact(attackImpactInfo);
                }
            }

            HitRecoverLife hitRecoverLife = user.TalentManager.GetTalentAttribute(AttributeId.kHitRecoverLife) as HitRecoverLife;
            if (hitRecoverLife != null && hitRecoverLife.IsActive)
            {
                ImpactInfo attackImpactInfo = GetImpactInfoById(user, hitRecoverLife.ImpactId);
                if (null != attackImpactInfo)
                {
                    hitRecoverLife.AdjustImpact(attackImpactInfo);
                }
            }

            HitCritical hitCirtical = user.TalentManager.GetTalentAttribute(AttributeId.kHitCritical) as HitCritical;
            if (hitCirtical != null && hitCirtical.IsActive)
            {
                ImpactInfo attackImpactInfo = GetImpactInfoById(user, hitCirtical.ImpactId);
                if (null != attackImpactInfo)
                {
                    hitCirtical.AdjustImpact(attackImpactInfo);
                }
            }

            HitAppendFireDamage hitAppendFireDamage = user.TalentManager.GetTalentAttribute(AttributeId.kHitAppendFireDamage) as HitAppendFireDamage;
            if (hitAppendFireDamage != null && hitAppendFireDamage.IsActive)
            {
                ImpactInfo attackImpactInfo = GetImpactInfoById(user, hitAppendFireDamage.ImpactId);
                if (null != attackImpactInfo)
                {
                    hitAppendFireDamage.AdjustImpact(attackImpactInfo);
                }
            }
        }

        /// <summary>
        /// The impact of the given id on the character, null when it has none.
        /// </summary>
        internal static ImpactInfo GetImpactInfoById(CharacterInfo character, int impactId)
        {
            // A null character gives null rather than throwing, so callers can test the result.
            if (null == character)
            {
                return null;
            }
            return character.GetSkillStateInfo().GetImpactInfoById(impactId);
        }

        /// <summary>
        /// Dresses the local player again in the fashion the current role wears, after the role's
        /// fashion changed.
        /// </summary>
        internal void ResetPlayerFashion()
        {
            // Does nothing unless both a local user and a current role exist.
            UserInfo user = GetLocalUserInfo();
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            if (null == user || null == role)
            {
                return;
            }
            // Same per-slot dressing as in CreateLocalHostPlayer: a null role fashion clears the
            // slot, a dressed one is copied into a new FashionDataInfo, and the show/hide flag is
            // copied for each of the three slots.
            for (int i = 0; i < 3; ++i)
            {
                FashionDataInfo roleFashion = role.FashionDressedByEnumIdx((FashionInfo.EnumFashionIndex)i);
                if (null == roleFashion)
                {
                    user.SetDressedFashion(null, (FashionInfo.EnumFashionIndex)i, false, false);
                }
                else
                {
                    FashionDataInfo logicFashion = new FashionDataInfo();
                    logicFashion.CopyFrom(roleFashion);
                    user.SetDressedFashion(logicFashion, (FashionInfo.EnumFashionIndex)i, false, false);
                }
                user.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i, role.GetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i));
            }
        }

        // The steps below have callers but no body in the tree, and nothing the callers pass
        // says what they did; they do nothing.
        private void ClearAllGameActor()
        {
        }

        private void RefreshXSoulCustomPropertyRangeArray(UserInfo user)
        {
        }

        private void CalcPvapHeroExtraAtt(UserInfo user)
        {
        }

        private void SendNpcInfoToGfx(NpcInfo npcInfo, int unitId)
        {
        }

        private void CreateFxList(int actorId)
        {
        }
    }
}
