/*
 * Runs the client world's per-frame logic and its scene lifecycle. Update throttles itself to one
 * logic pass per 40 ms. The first pass after a scene finishes loading runs a one-time setup, and
 * each pass of a started scene ticks the subsystems in a fixed order, storing timing checkpoints
 * in m_WorldStateInfo. ChangeScene releases the current RunningScene, then builds, loads and wires
 * up a new one, leaving Update to finish setup once loading ends. Remote observers are tracked
 * through m_GuidToObjId, which maps an external ulong id to a local user id: UpdateRemoteObserver
 * creates users, UpdateRemoteObserver2 moves them and RemoveRemoteObserver deletes them.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;
using SyleDor;

namespace MitaTec
{
    public partial class WorldSystem
    {
        #region INTERFACE
        /// <summary>
        /// The network tick and the 60-second PushDelayData check run before the 40 ms throttle, so
        /// they happen on every call. Everything after the throttle can stop early in three places:
        /// when the throttle rejects the call, when there is no scene, and when an unstarted
        /// scene's wtPu2JEKDf stamp is stale.
        /// </summary>
        internal void Update()
        {
            // The room link's messages are handled every frame.
            NetworkSystem.Instance.Tick();
            // Every interval check in this method compares against this single reading.
            long tickNow = TimeUtility.GetLocalMilliseconds();

            // The check fires once 60 000 ms have passed since IlPu4CXE41. A stamp later than
            // tickNow also fires it and resets the stamp, so the timer cannot stall when the local
            // clock moves backwards. For example, a stamp of 1 000 000 fires at 1 060 000, and a
            // stamp of 2 000 000 also fires at 1 500 000.
            if (IlPu4CXE41 + 60 * 1000 <= tickNow
                || IlPu4CXE41 > tickNow)
            {
                IlPu4CXE41 = tickNow;
                LobbyNetwork.LobbyNetworkSystem.Instance.PushDelayData();
            }

            // This throttle has the same shape, with a 40 ms gap, which allows at most 25 logic
            // passes per second. For example, with a last tick of 1000, a call at 1030 returns
            // here and a call at 1040 runs and moves the stamp to 1040.
            if (m_LastTickTime + 40 <= tickNow
                || m_LastTickTime > tickNow)
            {
                m_LastTickTime = tickNow;
            }
            else
            {
                return;
            }
            // Start begins the measurement that TimeSnapshot.End reads near the bottom. The value
            // of this first DoCheckPoint is discarded, so it only serves as the baseline for the
            // first stored checkpoint.
            TimeSnapshot.Start();
            TimeSnapshot.DoCheckPoint();
            // Without a scene object there is nothing to tick. The later calls on m_RunningScene rely
            // on this early return.
            if (m_RunningScene == null)
            {
                return;
            }
            // This one-time setup runs only when both scene checks pass. SetNeedAfterLoad(false) at the
            // end of the block is called on the same object, so it has to stay last.
            if (m_RunningScene != null && !m_RunningScene.IsLoading() && m_RunningScene.NeedAfterLoad())
            {
                // When none of these conditions holds, the block is skipped and NeedAfterLoad
                // stays true, so setup is tried again on each later pass until one of them becomes
                // true.
                if (IsPureClientScene() || IsPveScene() || IsServerSelectScene() || TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().IsConnected())
                {
                    DFProfiler.Start(DFPConst.Tick_AfterSceneLoad);
                    GfxForLogicThread.PublishGfxEvent(Gfx_LogicToGfx_Event.Type_SceneTerminate,
                        GfxForLogicThread.ModuleType_Unique, m_RunningScene.ResId);
                    // Story state is rebuilt in this order: clear the configs, shield every story,
                    // then reactivate stories by flag.
                    StorySystem.StoryConfigManager.Instance.Clear();
                    V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().ShieldAllStory();
                    // Calls ActivateStoryByFlag for each index 1 through 10 with an empty argument array.
                    // Keep the 1..10 range in step with whatever that call expects.
                    for (int i = 1; i <= 10; ++i)
                        V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().ActivateStoryByFlag(i, new string[0]);
                    PlayerControl.Instance.Reset();
                    // These per-scene flags and m_SkillBufferId are reset before any player is
                    // created, so values from the previous scene do not reach the new one.
                    O3uWvcwnAG = false;
                    AgPW3om4SE = false;
                    m_IsStageClearing = false;
                    IY9WOvqdCU = false;
                    m_IsCameraInCombat = true;
                    m_ForceUpdateCameraState = true;
                    WwBWGRsaCS = true;
                    m_SkillBufferId = 0;
                    // There are three setup paths. The first sends Msg_CR_Observer, the second is
                    // local or PvE play, and the third may send Msg_CRC_Create to a room server.
                    // Each path calls CreateLocalHostPlayer, and the order of calls within a path
                    // is kept as shown.
                    if (nsjuod0BGr())
                    {
                        ClearLocalHostPlayer();
                        CreateLocalHostPlayer();
                        // CreateHomeUser can return null, and the level and HP overrides are
                        // applied only when it returns a user.
                        UserInfo info = CreateHomeUser(268435454, 1);
                        if (null != info)
                        {
                            info.SetLevel(16);    //测试
                            info.SetHp(Operate_Type.OT_Absolute, 999999);
                        }
                        m_RunningScene.SetStarted();
                        SyleDor.Msg_CR_Observer msg = new SyleDor.Msg_CR_Observer();
                        TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SendMessage(MessageDefine.Msg_CR_Observer, msg);
                        LogSystem.Info(@"#######Send Msg_CR_Observer.");
                    }
                    else if (IsPureClientScene() || IsPveScene())
                    {
                        // The host player has to exist before the secret-area block below, because
                        // that block reads it back through GetLocalUserInfo.
                        CreateLocalHostPlayer();
                        if (IsExpeditionScene())
                            FlushExpeditionTollgate();
                        else if (!IsLootScene())
                            InitScene();
                        if (IsSecretArea())
                        {
                            UserInfo onlyUser = GetLocalUserInfo();
                            RoleInfo role = LobbyClient.Instance.CurrentRole;
                            if ((onlyUser != null) && (role != null) && (onlyUser.GetActualProperty() != null))
                            {
                                // HP and energy are set as per-mille fractions of their maximums:
                                // the stored entry for the current fight is divided by 1000 and
                                // multiplied by HpMax or EnergyMax, and the cast truncates the
                                // result. For example, an entry of 750 with HpMax 20000 gives 0.75
                                // × 20000 = 15000 HP.
                                onlyUser.SetHp(Operate_Type.OT_Absolute, (int)((role.SecretAreaTrialInfo.SecretAreaHp[(int)role.SecretAreaTrialInfo.SecretAreaFightNow] / 1000.0f) * onlyUser.GetActualProperty().HpMax));
                                onlyUser.SetEnergy(Operate_Type.OT_Absolute, (int)((role.SecretAreaTrialInfo.SecretAreaMp[(int)role.SecretAreaTrialInfo.SecretAreaFightNow] / 1000.0f) * onlyUser.GetActualProperty().EnergyMax));
                                // The three story globals are added only when the current fight
                                // index is 0, 1 or 2. Other indexes still get the HP and energy
                                // values set above.
                                if ((int)role.SecretAreaTrialInfo.SecretAreaFightNow > -1 && (int)role.SecretAreaTrialInfo.SecretAreaFightNow <= 2)
                                {
                                    V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().GetGlobalVariables().Add("@SecretAreaFightNow", (int)role.SecretAreaTrialInfo.SecretAreaFightNow);
                                    V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().GetGlobalVariables().Add("@SecretAreaOrSiege", role.SecretAreaTrialInfo.SecretAreafightSegments[(int)role.SecretAreaTrialInfo.SecretAreaFightNow]);
                                    V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().GetGlobalVariables().Add("@SecretAreaLocalRoleLevel", role.Level);
                                }
                            }
                        }
                        // In this path the scene is marked started before InitStory and
                        // LoadSceneLogic run.
                        m_RunningScene.SetStarted();
                        InitStory();
                        LoadSceneLogic();
                    }
                    else
                    {
                        ClearLocalHostPlayer();
                        CreateLocalHostPlayer();
                        InitStory();
                        // Without a room server, this path sets up only the host player and the
                        // story, and it does not call SetStarted itself.
                        if (IsRunWithRoomServer())
                        {
                            SyleDor.Msg_CRC_Create msg = new SyleDor.Msg_CRC_Create();
                            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SendMessage(MessageDefine.Msg_CRC_Create, msg);
                            LogSystem.Info(@"#######Send Msg_CRC_Create.");
                            // The room took the client in and has its create: the scene counts as entered
                            // and loaded, and OnLoadFinish starts the game.
                            OnSceneEnterSuccess();
                            OnLoadFinish();
                        }
                    }
                    // HandleTargetDungeon and the later NPC AI enabling both run after the
                    // path-specific setup, so the player and the scene logic already exist when
                    // they run.
                    if (IsPureClientScene())
                    {
                        HandleTargetDungeon();
                    }
                    CheckUserNetState();
                    if (IsPveScene() || IsPureClientScene())
                    {
                        // NPC AI is switched on for PvE and pure client scenes, except Pvap
                        // scenes.
                        if (!IsPvapScene())
                        {
                            EnableAllNpcAi();
                        }
                    }
                    m_RunningScene.SetNeedAfterLoad(false);
                    // This stops the profiler section that was started at the top of this setup
                    // block.
                    DFProfiler.Stop(DFPConst.Tick_AfterSceneLoad);
                }
            }
            // While this scene check is false, ReturnToLogin runs once every 60 seconds. Between
            // those runs the tick stops early once wtPu2JEKDf is more than 10 seconds old.
            if (!m_RunningScene.IsStarted())
            {
                if (tickNow > m_LastReturnToLoginTime + 60 * 1000)
                {
                    // ChangeScene also sets m_LastReturnToLoginTime when a scene is created. As a
                    // result, a scene that never starts triggers its first ReturnToLogin 60
                    // seconds after the scene change.
                    m_LastReturnToLoginTime = tickNow;
                    ReturnToLogin();
                }
                else
                {
                    // For example, with wtPu2JEKDf at 5000, a tick at 16000 returns here because
                    // 15000 < 16000. At 14000 the tick falls through to the delayed actions below,
                    // even though the scene has not started.
                    if (wtPu2JEKDf + 10 * 1000 < tickNow)
                    {
                        return;
                    }
                }
            }
            m_WorldStateInfo.UTRgYZRnqn = TimeSnapshot.DoCheckPoint();
            // Delayed actions run before the started check, so they are processed while an
            // unstarted scene is still within its 10-second window. PkModeChange queues itself
            // while the scene is not started.
            m_DelayActionProcessor.HandleActions(100);
            if (m_RunningScene.IsStarted())
            {
                // CheckUserNetState runs again here every 10 seconds, in addition to its one-time
                // call during scene setup.
                if (m_LastNetStateCheckTime + 10 * 1000 < tickNow)
                {
                    m_LastNetStateCheckTime = tickNow;
                    CheckUserNetState();
                }

                euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().SpZoq13kaO();

                m_WorldStateInfo.NVvg6UEtU9 = TimeSnapshot.DoCheckPoint();

                PlayerControl.Instance.Tick();

                m_WorldStateInfo.CsjgjqtXiJ = TimeSnapshot.DoCheckPoint();
                // The m_WorldStateInfo fields store timing checkpoints between the stages of the tick.
                // Keep each checkpoint next to the stage it measures.
                m_WorldStateInfo.MoygJLVAwK = TimeSnapshot.DoCheckPoint();
                m_SpatialSystem.Tick();
                m_WorldStateInfo.wH8g9LJ2R0 = TimeSnapshot.DoCheckPoint();
                // The always-client AI tick is skipped in Pvap and loot scenes. The tick calls
                // that follow run on every started pass, in this order.
                if (!IsPvapScene() && !IsLootScene())
                {
                    m_AiSystem.AlwaysClientTick();
                }
                _Tick();
                TickCharacters();
                TickStateMachine();
                TickMovement();
                TickActivityCircler();
                TickWeekLimitActivityCircler();
                TickTalentDungeon();
                UpdateLootScene();
                m_WorldStateInfo.frRgqjPuEx = TimeSnapshot.DoCheckPoint();
                UpdateUserForceImpact();
                m_WorldStateInfo.smSgUnmgKI = TimeSnapshot.DoCheckPoint();
                UpdateAutoFindRoadStuck();
                UpdatePlayerForceFollow();
                // The exception is caught and logged so that a failure in UpdateCameraState does
                // not skip the remaining systems for this frame.
                try
                {
                    UpdateCameraState();
                }
                catch (Exception e)
                {
                    LogSystem.Error("Exception:{0}\n{1}", e.Message, e.StackTrace);
                }
                m_WorldStateInfo.UQ9geUYBs9 = TimeSnapshot.DoCheckPoint();
                CheckUserVectorCollision();
                // Position sending happens only in pure client scenes. Recovery runs in pure
                // client and PvE scenes, but not in Pvap or loot scenes.
                if (IsPureClientScene())
                {
                    TickSendPosition();
                }
                if (IsPureClientScene() || IsPveScene())
                {
                    if (!IsPvapScene() && !IsLootScene())
                    {
                        TickRecover();
                    }
                }
                if (IsPveScene())
                {
                    TickExpedition();
                }
                // Both story runners tick after the movement, camera and collision updates of this
                // pass.
                V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().Tick();
                StoryCommandRunner.StoryCommandRunner2.Instance.Tick();
                m_WorldStateInfo.fdqgLa9MjH = TimeSnapshot.DoCheckPoint();
                if (!IsPvapScene())
                {
                    m_SceneLogicSystem.Tick();
                }
                m_WorldStateInfo.Ewygn8Gjhc = TimeSnapshot.DoCheckPoint();
                // End closes the measurement begun by TimeSnapshot.Start. A slow pass is logged
                // only when the raw value exceeds 30000, and the logged figure first goes through
                // m_WorldStateInfo.N6Mg2pHK8H.
                long totalelapse = TimeSnapshot.End();
                if (totalelapse > 30000)
                {
                    LogSystem.Info("TotalTime:{0} us.", m_WorldStateInfo.N6Mg2pHK8H(totalelapse));
                }
            }
        }

        /// <summary>
        /// Flips the global debug flag and, when running with a room server, sends the new value in
        /// Msg_CR_SwitchDebug. It then calls UpdateCells with the new flag value, so the two
        /// branches below amount to UpdateCells(IsDebug).
        /// </summary>
        internal void SwitchDebugInfoView()
        {
            GlobalVariables.Instance.IsDebug = !GlobalVariables.Instance.IsDebug;
            if (IsRunWithRoomServer())
            {
                SyleDor.Msg_CR_SwitchDebug msg = new SyleDor.Msg_CR_SwitchDebug();
                msg.is_debug = GlobalVariables.Instance.IsDebug;
                TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SendMessage(MessageDefine.Msg_CR_SwitchDebug, msg);
            }
            if (!GlobalVariables.Instance.IsDebug)
            {
                UpdateCells(false);
                return;
            }
            UpdateCells(true);
        }

        /// <summary>
        /// Any exception from HandleGmCommand is discarded without logging, unlike the logged
        /// catches elsewhere in this file.
        /// </summary>
        internal void ProcessOperatorMsg(string s)
        {
            try
            {
                HandleGmCommand(s);
            }
            catch { }
        }

        internal void SwitchTarget()
        {
            // Target cycling works only when m_HeroShootState is set. Each call flips m_IsChangeWeapon, and
            // the target is re-resolved and announced only when the flag turns on.
            if (m_HeroShootState)
            {
                m_IsChangeWeapon = !m_IsChangeWeapon;
                if (m_IsChangeWeapon)
                {
                    LinkedListNode<UserInfo> user = null;
                    user = UserManager.Users.FirstValue;
                    // Looks for the remembered target id among the users, skipping m_PlayerSelf
                    // itself.
                    while (user != null)
                    {
                        if (user.Value != m_PlayerSelf && user.Value.GetId() == m_CurDashIndex)
                        {
                            break;
                        }
                        user = user.Next;
                    }
                    // If the remembered target is gone, this falls back to the first user that is
                    // not m_PlayerSelf. With no other users, nothing changes.
                    if (user == null)
                    {
                        user = UserManager.Users.FirstValue;
                        while (user != null)
                        {
                            if (user.Value != m_PlayerSelf)
                            {
                                break;
                            }
                            user = user.Next;
                        }
                    }
                    // m_CurDashIndex is updated even when the chosen user is dead. The message to
                    // the SPUI module is sent only for a live user that has a view object.
                    if (user != null)
                    {
                        m_CurDashIndex = user.Value.GetId();
                        if (!user.Value.IsDead())
                        {
                            VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov data = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(m_CurDashIndex);
                            if (data != null)
                            {
                                GfxForLogicThread.SendMessage(Gfx_LogicToGfx_Event.Type_Message,
                                    GfxForLogicThread.ModuleType_SPUI,
                                    data.rsO8ZiST2o());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method works in two modes. In the shoot state it moves m_CurDashIndex to the next
        /// user while m_IsChangeWeapon is set, and it returns true either way. Otherwise it sends
        /// Msg_CRC_InteractObject for the controlled object, if there is one.
        /// </summary>
        internal bool LockTarget()
        {
            if (m_HeroShootState)
            {
                if (m_IsChangeWeapon)
                {
                    LinkedListNode<UserInfo> user = null;
                    user = UserManager.Users.FirstValue;
                    while (user != null)
                    {
                        // Unlike SwitchTarget, this loop steps past the current target so that the
                        // next user is chosen. At the end of the list the fallback below wraps to
                        // the first user that is not m_PlayerSelf.
                        if (user.Value != m_PlayerSelf && user.Value.GetId() == m_CurDashIndex)
                        {
                            // For example, with users ordered self, A (id 5), B (id 7): a current
                            // id of 5 finds A and steps to B, giving 7. A current id of 7 steps
                            // past the end, and the fallback then picks A, giving 5.
                            user = user.Next;
                            break;
                        }
                        user = user.Next;
                    }
                    if (user == null)
                    {
                        user = UserManager.Users.FirstValue;
                        while (user != null)
                        {
                            if (user.Value != m_PlayerSelf)
                            {
                                break;
                            }
                            user = user.Next;
                        }
                    }
                    if (user != null)
                    {
                        m_CurDashIndex = user.Value.GetId();
                    }
                }
                return true;
            }
            // Outside the shoot state, the result is true only when m_PlayerSelf has a
            // ControlledObject, and the message carries that object's id. With no player or no
            // controlled object, nothing is sent and false is returned.
            bool bRet = false;
            if (m_PlayerSelf != null)
            {
                int selfid = m_PlayerSelf.GetId();

                int lockid = 0;
                if (!bRet && null != m_PlayerSelf.ControlledObject)
                {
                    lockid = m_PlayerSelf.ControlledObject.GetId();
                    bRet = true;
                }
                if (bRet)
                {
                    SyleDor.Msg_CRC_InteractObject msg = new SyleDor.Msg_CRC_InteractObject();
                    msg.receiver_id = lockid;
                    TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().SendMessage(MessageDefine.Msg_CRC_InteractObject, msg);
                }
            }
            return bRet;
        }

        /// <summary>
        /// While a scene exists but has not started, the call queues itself with the same arguments
        /// and returns. When m_RunningScene is null, the call goes ahead at once.
        /// </summary>
        internal void PkModeChange(uint mode, string param, int np, int gId, int sceneId)
        {
            if (m_RunningScene != null && !m_RunningScene.IsStarted())
            {
                this.QueueAction<uint, string, int, int, int>(new MyAction<uint, string, int, int, int>(PkModeChange), mode, param, np, gId, sceneId);
                return;
            }
            SceneConfig sc = SceneConfigProvider.Instance.GetSceneConfigById(sceneId);
            // A missing scene config is treated like type 1. The camp id is set first, then
            // GameControler.EnterToPlayMapRequest is called with the scene id.
            if (null == sc || sc.m_Type == ManualSceneType.MainInstance)
            {
                Instance.CampId = gId;
                GameControler.EnterToPlayMapRequest(sceneId);
                return;
            }
            // Scene types 2, 3, 5 and 6 connect through the network proxy with every argument and
            // publish the battle-load tick event. Any other type falls through to the warning.
            if (sc.m_Type == 3 || sc.m_Type == 2
                || sc.m_Type == 5 || sc.m_Type == 6)
            {
                TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().Connect(mode, param, np, gId, sceneId);
                GfxForLogicThread.PublishGfxEvent(Gfx_LogicToGfx_Event.Type_BattleLoadTimeTick,
                    GfxForLogicThread.ModuleType_Unique, true);
                return;
            }
            LogSystem.Warn("发起PVP {0} 战斗不合法!!!, requestScene:{1}", sceneId);
        }

        /// <summary>
        /// Despite its name, this method runs a non-forced ChangeScene and returns that method's
        /// result.
        /// </summary>
        internal bool IsNormalPveResIdReady(int resId)
        {
            return ChangeScene(resId, false);
        }
        /// <summary>
        /// Returns true when the requested scene is already running or when the new scene's load
        /// produced data. Returns false when the change is refused, when the load yields no data,
        /// or when an exception is caught. When isForce is set, the same-scene and not-started
        /// checks are skipped, but the loading check still applies.
        /// </summary>
        internal bool ChangeScene(int resId, bool isForce = false)
        {
            try
            {
                DFProfiler.Start(DFPConst.Tick_SceneLoad);
                GfxForLogicThread.PublishGfxEvent(Gfx_LogicToGfx_Event.Type_SceneLoading,
                    GfxForLogicThread.ModuleType_Unique, resId);
                if (m_RunningScene != null)
                {
                    if (!isForce)
                    {
                        // A request for the current resId is accepted without reloading.
                        // Server-select and multi-PvE scenes are the exception: for them the
                        // request goes on to a full reload.
                        if (m_RunningScene.ResId == resId && !IsServerSelectScene() && !IsMultiPveScene())
                        {
                            LogSystem.Info("######Already in level {0}######", resId);
                            return true;
                        }
                        // An unstarted scene blocks the change, except in server-select scenes, so
                        // a caller gets false and has to retry later.
                        if (!m_RunningScene.IsStarted() && !IsServerSelectScene())
                        {
                            LogSystem.Info("######Need terminate for level {0} beginload to complete. #####", resId);
                            return false;
                        }
                    }
                    if (m_RunningScene.IsLoading())
                    {
                        LogSystem.Info("####Level {0} is loading and please infirm later....####", resId);
                        return false;
                    }
                    bool isNeedResetHp = false;
                    // When leaving a pure client scene, the player's position and the scene id are
                    // saved on CurrentRole. This reads m_PlayerSelf, so a player must exist here.
                    if (IsPureClientScene())
                    {
                        SceneConfig sc = SceneConfigProvider.Instance.GetSceneConfigById(resId);
                        if (null != sc && sc.m_Type == 0)
                        {
                            isNeedResetHp = true;
                        }
                        LobbyClient.Instance.CurrentRole.LastPositionInMainCity = m_PlayerSelf.GetMovementStateInfo().GetPosition3D();
                        LobbyClient.Instance.CurrentRole.LastMainCityId = m_RunningScene.ResId;
                    }
                    // m_WaitMatchSceneId is reset to -1 unless the player goes from a pure client scene to
                    // a type 0 scene.
                    if (!isNeedResetHp)
                    {
                        m_WaitMatchSceneId = -1;
                    }
                    // InitWorld runs before the old scene is released and cleared, and the same
                    // InitWorld call runs when no scene existed before.
                    InitWorld();
                    m_RunningScene.Release();
                    m_RunningScene = null;
                }
                else
                {
                    InitWorld();
                }
                // This restarts the 60-second ReturnToLogin timer in Update for the new scene.
                m_LastReturnToLoginTime = TimeUtility.GetLocalMilliseconds();
                m_RunningScene = new hyKVlS1zWGNUAwyPND1.RunningScene();
                // The property key is copied only when it is positive, so a zero or negative key
                // leaves CharacterProperty.Key as it was.
                if (LobbyClient.Instance.PropertyKey > 0)
                {
                    CharacterProperty.Key = LobbyClient.Instance.PropertyKey;
                }
                if (null != m_RunningScene)
                {
                    m_RunningScene.LoadScene(resId);
                    // A non-null result here counts as a successful load. When it is null, the
                    // method returns false, but m_RunningScene still holds the new scene object.
                    if (m_RunningScene.PinWKVgH0Z() != null)
                    {

                        if (IsServerSelectScene())
                        {
                            LobbyClient.Instance.CurrentRole = null;
                        }
                        if (IsPureClientScene())
                        {
                            GfxForLogicThread.PublishGfxEvent(Gfx_LogicToGfx_Event.Type_SceneIsReady,
                        GfxForLogicThread.ModuleType_Unique);
                        }

                        LobbyNetwork.LobbyNetworkSystem.Instance.ChangeScene(resId);
                        SceneConfig sc = SceneConfigProvider.Instance.GetSceneConfigById(m_RunningScene.ResId);
                        // The spatial system is set up from the loaded scene's config. The patch
                        // file name is the block file name with ".ast" appended, and the obstacle
                        // scale is the reciprocal of m_TiledDataScale. For example, a scale of 2
                        // gives 0.5.
                        m_SpatialSystem.Init(sc.m_BlockInfoFile ?? "");

                        m_SpatialSystem.LoadPatch(sc.m_BlockInfoFile + ".ast");
                        m_SpatialSystem.LoadObstacle(sc.m_ObstacleFile ?? "", 1.0f / sc.m_TiledDataScale);
                        LogSystem.Info(@"#######zyzInfo:{0},", sc.m_BlockInfoFile ?? "");
                        LogSystem.Info(@"#######Eclipse_CreateDataSuccess:{0},", m_RunningScene.ResId);
                        DFProfiler.Stop(DFPConst.Tick_SceneLoad);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LogSystem.Error("Exception:{0}\n{1}", e.Message, e.StackTrace);
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when no scene exists.
        /// </summary>
        public int GetCurSceneId()
        {
            if (null != m_RunningScene)
            {
                return m_RunningScene.ResId;
            }
            return 0;
        }

        internal hyKVlS1zWGNUAwyPND1.RunningScene GetRunningSceneLogicData()
        {
            return m_RunningScene;
        }

        /// <summary>
        /// This only works in a pure client scene with a local player. Known ids get only a facing
        /// update and a move request. Unknown ids get a new local user, and the weapon, level,
        /// fashion and title arguments are used only when such a user is created.
        /// </summary>
        internal void UpdateRemoteObserver(ulong aid, int roleId, string name,
            float x, float z, float fx, int weapon, int weaponlvl,
            int weaponexp, int weaponShowLevelModel, int lvl, int extra, int fashionCloth, int fashionwing, int fashionweapon,
            int titleid, int vipmedalid, int refineid)
        {
            if (!IsPureClientScene())
            {
                return;
            }
            if (null != m_PlayerSelf)
            {
                float myX = m_PlayerSelf.GetMovementStateInfo().PositionX;
                float myZ = m_PlayerSelf.GetMovementStateInfo().PositionZ;
                // A coordinate below 10 is replaced by the local player's coordinate plus
                // Random.Next(10) minus 5. For example, myX 100 with a draw of 7 gives 102.
                if (x < 10.0f)
                {
                    x = myX + Helper.Random.Next(10) - 5;
                }
                if (z < 10.0f)
                {
                    z = myZ + Helper.Random.Next(10) - 5;
                }

                int uid;
                if (m_GuidToObjId.TryGetValue(aid, out uid))
                {
                    UserInfo u = m_UserMgr.GetUserInfo(uid);
                    if (null != u)
                    {
                        MovementStateInfo mi = u.GetMovementStateInfo();
                        mi.SetWantFaceDir(fx);
                        V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage("FindRemoteObserver",
                            new object[] { uid, x, z });
                    }
                }
                else
                {
                    bool toSpecial = false;
                    bool findNewUid = false;
                    // Up to 100 candidate ids are tried, starting from zutWy0BFwJ. While a
                    // candidate is in use, the next one is (n + 1) % 100 + 1, and 1 is replaced by
                    // 2. For example, 2 → 4 → … → 98 → 100 → 2, and 99 → 1 → 2. A free candidate
                    // is used without advancing zutWy0BFwJ.
                    for (int i = 0; i < 100; ++i)
                    {
                        uid = zutWy0BFwJ;
                        if (null == m_UserMgr.GetUserInfo(uid))
                        {
                            findNewUid = true;
                            break;
                        }
                        else
                        {
                            zutWy0BFwJ = (zutWy0BFwJ + 1) % 100 + 1;
                            if (zutWy0BFwJ == 1)
                            {
                                zutWy0BFwJ = 2;
                            }
                        }
                    }

                    // When no free id turns up within the 100 tries, no user is created and no
                    // mapping is added, so the observer is dropped.
                    if (findNewUid)
                    {
                        // The first 30 created observers get roleId + 100 and are dressed with the
                        // weapon and fashion items below. Later ones get roleId + 200 and no
                        // items. RemoveRemoteObserver lowers IZLWdCTeTL again for users whose
                        // GetLinkId is 100 to 199.
                        if (IZLWdCTeTL < 30)
                        {
                            ++IZLWdCTeTL;
                            toSpecial = true;
                            roleId += 100;
                        }
                        else
                        {
                            roleId += 200;
                        }
                        UserInfo u = CreateUser(uid, roleId);
                        if (null != u)
                        {
                            // The mapping is added only after CreateUser succeeds, so a failed
                            // creation leaves the aid unmapped, and a later call tries again.
                            m_GuidToObjId.Add(aid, uid);
                            u.SetCampId(3);
                            u.SetNickName(name);
                            u.SetTitleId(titleid);
                            u.SetVipMedalId(vipmedalid);
                            u.SetRefineId(refineid);
                            u.GetMovementStateInfo().SetPosition2D(x, z);
                            u.GetMovementStateInfo().SetFaceDir(fx);
                            if (toSpecial)
                            {
                                if (weapon > 0)
                                {
                                    ItemDataInfo itemInfo = new ItemDataInfo(0);
                                    itemInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(weapon);
                                    itemInfo.Level = weaponlvl;
                                    itemInfo.Experience = weaponexp;
                                    XSoulPartInfo xSoulPartInfo = new XSoulPartInfo(XSoulPart.kWeapon, itemInfo);
                                    xSoulPartInfo.ShowModelLevel = weaponShowLevelModel;
                                    u.GetXSoulInfo().SetXSoulPartData(XSoulPart.kWeapon, xSoulPartInfo);
                                }
                                FashionDataInfo dataInfoCloth = new FashionDataInfo();
                                dataInfoCloth.ItemID = fashionCloth;
                                u.SetDressedFashion(dataInfoCloth, FashionInfo.EnumFashionIndex.E_Fashion_Cloth, false, true);
                                u.SetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Cloth, false);
                                FashionDataInfo dataInfoWing = new FashionDataInfo();
                                dataInfoWing.ItemID = fashionwing;
                                u.SetDressedFashion(dataInfoWing, FashionInfo.EnumFashionIndex.E_Fashion_Wing, false, true);
                                u.SetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Wing, false);
                                FashionDataInfo dataInfoWeapon = new FashionDataInfo();
                                dataInfoWeapon.ItemID = fashionweapon;
                                u.SetDressedFashion(dataInfoWeapon, FashionInfo.EnumFashionIndex.E_Fashion_Weapon, false, true);
                                u.SetDressedFashionShowHide(FashionInfo.EnumFashionIndex.E_Fashion_Weapon, false);
                            }
                            euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().cKaoedkOZK(uid);
                            CreateFxList(uid);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unknown ids and calls outside pure client scenes are ignored. The mapping is removed
        /// first, then the special-observer count is adjusted, the graphics layer is told about the
        /// leave, and finally the view and the user are removed.
        /// </summary>
        internal void RemoveRemoteObserver(ulong aid)
        {
            if (!IsPureClientScene())
            {
                return;
            }
            int uid;
            if (m_GuidToObjId.TryGetValue(aid, out uid))
            {
                m_GuidToObjId.Remove(aid);
                UserInfo u = m_UserMgr.GetUserInfo(uid);
                if (null != u && u.GetLinkId() >= 100 && u.GetLinkId() < 200)
                {
                    --IZLWdCTeTL;
                }
                VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov c = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(uid);
                if (null != c)
                {
                    GfxForLogicThread.PublishGfxEvent(Gfx_LogicToGfx_Event.Type_NotifyRemotePlayerLuaLeave,
                    GfxForLogicThread.ModuleType_Unique, c.rsO8ZiST2o());
                }
                euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().IleozrXNR3(uid);
                m_UserMgr.RemoveUser(uid);
            }
        }

        /// <summary>
        /// Unlike UpdateRemoteObserver, this method never creates users: unknown ids are ignored.
        /// Coordinates below 10 get the same random fallback near the local player.
        /// </summary>
        internal void UpdateRemoteObserver2(ulong aid, float x, float z, float fx)
        {
            if (!IsPureClientScene())
            {
                return;
            }
            if (null != m_PlayerSelf)
            {
                float myX = m_PlayerSelf.GetMovementStateInfo().PositionX;
                float myZ = m_PlayerSelf.GetMovementStateInfo().PositionZ;
                if (x < 10.0f)
                {
                    x = myX + Helper.Random.Next(10) - 5;
                }
                if (z < 10.0f)
                {
                    z = myZ + Helper.Random.Next(10) - 5;
                }
                int uid;
                if (m_GuidToObjId.TryGetValue(aid, out uid))
                {
                    UserInfo u = m_UserMgr.GetUserInfo(uid);
                    if (null != u)
                    {
                        MovementStateInfo mi = u.GetMovementStateInfo();
                        mi.SetWantFaceDir(fx);
                        float dist = Geometry.DistanceSquare(mi.GetPosition3D(), new ScriptRuntime.Vector3(x, 0.0f, z));
                        // The threshold is a squared distance, so 4 means 2 units. For example,
                        // moving from (0,0,0) to (1,0,1) gives 2, which only sets the facing.
                        // Moving to (2,0,0) gives 4, which sends the move request.
                        if (dist >= 4.0f)
                        {
                            V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage("FindRemoteObserver",
                                new object[] { uid, x, z });
                        }
                        else
                        {
                            mi.SetFaceDir(fx);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless IsShieldTransParentOpen is set and a local user exists. The local
        /// user's own view and every friendly user or NPC get the first radius and coordinates.
        /// Every other user or NPC with a view gets the second set.
        /// </summary>
        internal void SetMyControlUserWithShaderEffect(uint radius1, float x, float y, uint radius12, float x2, float x3)
        {
            if (!GlobalVariables.Instance.IsShieldTransParentOpen)
            {
                return;
            }
            UserInfo myControlUser = GetLocalUserInfo();
            if (null != myControlUser)
            {
                VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov selfView = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(myControlUser.GetId());
                if (null != selfView)
                {
                    GfxForLogicThread.SetBlockedShader(selfView.rsO8ZiST2o(), radius1, x, y);
                }
                LinkedListDictionary<int, UserInfo> users = UserManager.Users;
                for (LinkedListNode<UserInfo> user = users.FirstValue; user != null; user = user.Next)
                {
                    UserInfo u = user.Value;
                    if (null != u && u != myControlUser)
                    {
                        VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov userView = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(u.GetId());
                        if (null != userView)
                        {
                            if (CharacterInfo.GetRelation(myControlUser, u) == CharacterRelation.RELATION_FRIEND)
                            {
                                GfxForLogicThread.SetBlockedShader(userView.rsO8ZiST2o(), radius1, x, y);
                            }
                            else
                            {
                                GfxForLogicThread.SetBlockedShader(userView.rsO8ZiST2o(), radius12, x2, x3);
                            }
                        }
                    }
                }
                LinkedListDictionary<int, NpcInfo> pcs = NpcManager.Npcs;
                for (LinkedListNode<NpcInfo> npc = pcs.FirstValue; npc != null; npc = npc.Next)
                {
                    NpcInfo n = npc.Value;
                    if (null != n)
                    {
                        iZXYua90d0Rm3GdIKYx.UBQpRv9xJutJusfbXWZ npcView = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().klfZIhVtLs(n.GetId());
                        if (null != npcView)
                        {
                            if (CharacterInfo.GetRelation(myControlUser, n) == CharacterRelation.RELATION_FRIEND)
                            {
                                GfxForLogicThread.SetBlockedShader(npcView.rsO8ZiST2o(), radius1, x, y);
                            }
                            else
                            {
                                GfxForLogicThread.SetBlockedShader(npcView.rsO8ZiST2o(), radius12, x2, x3);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        // Observer mode: the Update setup path that sends Msg_CR_Observer, and the WASD camera of
        // PlayerControl. Nothing in the tree turns it on, so both checks answer false and a camera
        // move is only logged.
        internal bool nsjuod0BGr()
        {
            return false;
        }

        internal bool sgUu8KEdXm()
        {
            return false;
        }

        internal void oedCptgaZK(float x, float y)
        {
            LogSystem.Info("WorldSystem observer camera move {0},{1}", x, y);
        }
    }
}
