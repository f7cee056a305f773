/*
 * Runs client-side helper and battle-control work for the world system. It parses GM command text
 * for GmCommandManager and forwards it in online battles, and it can reload or override config
 * tables. It switches the local player's AI logic between camera-control and ordinary modes, and
 * handles reconnect, scene-load completion, quitting and returning to login. Most scene-kind
 * checks delegate to m_RunningScene and return a fixed default when no scene is running.
 * IsRunWithRoomServer combines four of those checks to decide whether work goes over NetworkSystem
 * or through the lobby. The AI mode lives in the player's UserAiStateInfo, so
 * IsUserInCameraControlState, OpenFightWorld and FightAutomatically all read and write that same
 * object.
 */
#define TRACE_LINE
#define USE_RPC
#define USE_TESTINPUTSTAGE
using System;
using System.Collections.Generic;

using SyleDor;


namespace MitaTec
{
    // 世界系统类，包含链路管理，状态管理，CHARACTER管理，简单AI管理，功能请求执行，对外功能接口提供
    public partial class WorldSystem
    {
        #region 辅助功能区

        /// <summary>
        /// 客户端执行GM命令，目前只是简单的通过别的程序模块的方法获取字符串形式的命令
        /// </summary>
        /// <param name="cmd"></param>
        internal void HandleGmCommand(string cmd)
        {
            // Any exception while parsing, executing or sending, a null cmd included, is caught
            // and logged here, so a bad command never reaches the caller.
            try
            {
                int idx;
                // Two forms are accepted: "name(a,b)" splits on commas inside the parentheses,
                // otherwise "name a b" splits on spaces. idx > 0 needs at least one name character
                // before the '(', so text starting with '(' falls through to the space form.
                idx = cmd.IndexOf('(');
                if (idx > 0)
                {
                    // Only the first ')' is used. For "give(1,2)", idx is 4 and lastIdx is 8, so
                    // the name is "give" and the argument text is the 3 characters "1,2". If there
                    // is no ')', nothing runs locally.
                    int lastIdx = cmd.IndexOf(')');
                    if (lastIdx > 0)
                    {
                        string gmName = cmd.Substring(0, idx);
                        // The comma split keeps empty entries and spaces, so "f(1, 2)" passes "1"
                        // and " 2", and "f()" passes a single empty entry.
                        string[] param = cmd.Substring(idx + 1, lastIdx - idx - 1).Split(',');
                        //最后处理通用命令
                        GmCommandManager.Instance.ExcuteGmCommand(gmName, param);
                    }
                }
                else
                {
                    idx = cmd.IndexOf(' ');
                    if (idx > 0)
                    {
                        string gmName = cmd.Substring(0, idx);
                        // The space split drops empty entries, so repeated spaces are ignored. For
                        // "speed  5", idx is 5, the rest is " 5", and the only param is "5".
                        string[] param = cmd.Substring(idx + 1).Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                        //最后处理通用命令
                        GmCommandManager.Instance.ExcuteGmCommand(gmName, param);
                    }
                    else
                    {
                        // With neither separator, the whole text is the command name and it is
                        // called without params.
                        GmCommandManager.Instance.ExcuteGmCommand(cmd);
                    }
                }
                //如果在线游戏，仅允许部分权限玩家向服务器发送命令
                if (IsRunWithRoomServer())
                {
                    // The raw text is sent after local execution, and it is sent even when parsing
                    // ran nothing locally, for example with a '(' but no ')'.
                    Msg_CR_GmCommand msg = new Msg_CR_GmCommand();
                    msg.type = (int)GmType.TYPE_CHARACTER;
                    msg.content = cmd;
                    NetworkSystem.Instance.SendMessage(MessageDefine.Msg_CR_GmCommand, msg);
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("WorldSystem.HandleGmCommand(), Exception:{0},Trace:{1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// The five keys are matched exactly through CompareTo, and any other string does nothing.
        /// "All" clears and reloads four providers. Each other key does no reload: it overwrites
        /// one field in every loaded entry of one table with a fixed value.
        /// </summary>
        private void HandleRefreshConfig(String cmd)
        {
            try
            {
                if (cmd.CompareTo("All") == 0)
                {
                    // Each provider is cleared right before its own load. The first three use
                    // LoadForClient, and the scene provider uses its Load overload.
                    EffectLogicDataProvider.Instance.Clear();
                    EffectLogicDataProvider.Instance.LoadForClient();

                    NpcConfigProvider.Instance.Clear();
                    NpcConfigProvider.Instance.LoadForClient();

                    PlayerConfigProvider.Instance.Clear();
                    PlayerConfigProvider.Instance.LoadForClient();

                    SceneConfigProvider.Instance.Clear();
                    SceneConfigProvider.Instance.Load("");
                }

                if (cmd.CompareTo("Effect") == 0)
                {
                    // Entries of another type fail the as-cast and are skipped. These configs are
                    // reference types, so every holder of an entry sees the overwritten path until
                    // a reload replaces it.
                    foreach (KeyValuePair<int, object> pair in EffectLogicDataProvider.Instance.EffectLogicDataMgr.GetData())
                    {
                        EffectLogicData effectLogicData = pair.Value as EffectLogicData;
                        if (effectLogicData != null)
                        {
                            effectLogicData.EffectPath = "Props/Misc/Test/";
                        }
                    }
                }

                if (cmd.CompareTo("NPC") == 0)
                {
                    // Same pattern as the effect branch: every NPC config gets one fixed model
                    // path.
                    foreach (KeyValuePair<int, object> pair in NpcConfigProvider.Instance.NpcConfigMgr.GetData())
                    {
                        NpcConfig npcConfig = pair.Value as NpcConfig;
                        if (npcConfig != null)
                        {
                            npcConfig.m_Model = "Character/Monster/test_boss/Prefab/test_boss_01.assetbundle";
                        }
                    }
                }

                if (cmd.CompareTo("Player") == 0)
                {
                    // Every player config gets the same fixed model value.
                    foreach (KeyValuePair<int, object> pair in PlayerConfigProvider.Instance.PlayerConfigMgr.GetData())
                    {
                        PlayerConfig playerConfig = pair.Value as PlayerConfig;
                        if (playerConfig != null)
                        {
                            playerConfig.m_Model = "_test";
                        }
                    }
                }

                if (cmd.CompareTo("Scene") == 0)
                {
                    // Every scene entry is pointed at one client scene file.
                    foreach (KeyValuePair<int, object> pair in SceneConfigProvider.Instance.SceneConfigMgr.GetData())
                    {
                        SceneConfig sceneConfig = pair.Value as SceneConfig;
                        if (sceneConfig != null)
                        {
                            sceneConfig.m_ClientSceneFile = "Config/1_1_scene.xml";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("WorldSystem.HandleGmCommand(), Exception:{0},Trace:{1}", ex.Message, ex.StackTrace);
            }         
        }

        // 发送战斗开始消息
        private void SendMessageBattleStart(int passSceneId)
        {
            // passSceneId is used as the id for the first character lookup, and the found
            // character's own id is looked up a second time. The settle-result event is published
            // with the camp id only when both lookups return a character.
            try
            {
                CharacterInfo tempCharacterInfo = GetCharacter(passSceneId);
                if (null != tempCharacterInfo)
                {
                    CharacterInfo tempInternalCharacterInfo = GetCharacter(tempCharacterInfo.GetId());
                    if (null != tempInternalCharacterInfo)
                    {
                        GfxForLogicThread.PublishGfxEvent("UI.Battle.SettleResultEvent", "", new object[] { tempInternalCharacterInfo.GetCampId() });   
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("WorldSystem.HandleGmCommand(), Exception:{0},Trace:{1}", ex.Message, ex.StackTrace);
            }
        }


        //设置玩家脱战时间倍率
        private void HandleSetIdleCoefficient(int id, int coef)
        {
            try
            {
                // For coef >= 1, both the CharacterInfo and the RigidCharacter must exist, or
                // nothing changes. When both exist, the coefficient is stored and the rigid
                // character leaves combat and resets its brush interval. Values below 1, zero and
                // negatives included, are only stored, with no rigid-character calls.
                if (coef >= 1)
                {
                    CharacterInfo ownInfo = GetCharacter(id);
                    GameFramework.Phy.RigidCharacter csOwn = GameLogicAPI.Instance.GetCharactersOwnMe(id);
                    if (ownInfo != null && csOwn != null)
                    {
                        ownInfo.Combat2IdleCoefficient = coef;
                        csOwn.SetExitCombatState();
                        csOwn.SetBrushInterval();
                    }
                }
                else
                {
                    CharacterInfo ownInfo = GetCharacter(id);
                    if (ownInfo != null)
                    {
                        ownInfo.Combat2IdleCoefficient = coef;
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("WorldSystem.HandleGmCommand(), Exception:{0},Trace:{1}", ex.Message, ex.StackTrace);
            }
        }

        //设置玩家镜头
        private void SetCameraSate(int state)
        {
            // Only 0 turns O3uWvcwnAG off; any other value, negatives included, turns it on.
            if (0 == state)
            {
                O3uWvcwnAG = false;
            }
            else
            {
                O3uWvcwnAG = true;
            }
            // UpdateCameraActive branches on the flag just set, so it must run after it; the force
            // flag is raised after that update.
            UpdateCameraActive();
            m_ForceUpdateCameraState = true;

            // PVE场景并且为第一关则发送开始战斗消息
            hyKVlS1zWGNUAwyPND1.RunningScene sceneNode = GetRunningSceneLogicData();
            // The PVE event is sent only for main-instance scenes of the normal subtype. Its first
            // argument is 1 only for a positive state, so a negative state turns O3uWvcwnAG on
            // above yet sends 0 here.
            if (
                null != sceneNode
                && null != sceneNode.GetSceneConfig()
                && ManualSceneType.MainInstance == sceneNode.GetSceneConfig().m_Type
                && ManualSceneType.Normal == sceneNode.GetSceneConfig().m_SubType
                )
            {
                GfxForLogicThread.PublishGfxEvent("UI.PVE.PveEnterBattle", "", new object[] { (state>0 ? 1 : 0), 1 });
            }
        }

        //允许进战斗状态
        private void UpdateCameraActive()
        {
            // When O3uWvcwnAG is on, AgPW3om4SE saves whether camera control was active, and then
            // FightAutomatically switches it to ordinary logic. When the flag goes off,
            // OpenFightWorld runs only if camera control was saved and is not active now, which
            // puts the player back into camera control. AgPW3om4SE is then cleared, so the restore
            // happens only once per saved state.
            if (O3uWvcwnAG)
            {
                AgPW3om4SE = IsUserInCameraControlState();
                FightAutomatically();
            }
            else
            {
                if (AgPW3om4SE)
                {
                    if (!IsUserInCameraControlState())
                    {
                        OpenFightWorld();
                    }
                    AgPW3om4SE = false;
                }
            }
        }

        // 进入战斗阶段
        private void HandleEnterBattleStage(int stage)
        {
            // The stage event goes out for every stage, but the guide trigger with its fixed
            // arguments fires only for stage 1 in PVE scenes.
            GfxForLogicThread.PublishGfxEvent("UI.Battle.EnterBattleStage", "ui", new object[] { stage });
            if (IsPveScene() && stage == 1)
            {
                GfxForLogicThread.PublishGfxEvent("UI.Guide.TriggerGuide", "", new object[] { 5, 0, 0, 0 });
            }
            // The AI system is told of the new stage, and WwBWGRsaCS is set on every call,
            // whatever the stage number.
            m_AiSystem.AddBattleStage();
            WwBWGRsaCS = true;
        }

        private void LogBattleState()
        {
            LogSystem.Info("WorldSystem.LogBattleState");
        }

        // 切换战斗操作逻辑
        private void OpenFightWorld()
        {
            if (null == m_PlayerSelf)
            {
                return;
            }

            // The AI state is reset and synced before the new logic is chosen, so the server first
            // sees the cleared state. The mode is read before the reset clears it.
            bool inCameraControl = IsUserInCameraControlState();
            UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
            tempAIState.Reset();
            NetworkSystem.Instance.SyncAiState();

            // This branch toggles the mode. A player not in camera control is switched into it
            // with the current scene id. A player in camera control is switched to ordinary logic
            // and its movement stopped. AI stays enabled either way, which
            // IsUserInCameraControlState requires.
            if (!inCameraControl)
            {
                tempAIState.AiLogic = (int)AILogicType.AI_LOGIC_TYPE_CAMERA_CONTROL;
                tempAIState.SceneId = GetCurSceneId();
                m_PlayerSelf.SetAIEnable(true);
            }
            else
            {
                tempAIState.AiLogic = (int)AILogicType.AI_LOGIC_TYPE_USER_ORDINARY;
                m_PlayerSelf.SetAIEnable(true);

                UserMovementStateInfo movementStateInfo = m_PlayerSelf.GetMovementStateInfo();
                movementStateInfo.IsMoving = false;
            }

            // The state is read again after the switch, so the UI gets the new mode: true after
            // entering camera control and false after leaving it.
            GfxForLogicThread.PublishGfxEvent("UI.Battle.BattleControll", "", new object[] { IsUserInCameraControlState() }); // 通知前端进入/退出战斗模式
        }

        /// <summary>
        /// Only the joystick flag changes; AI logic and movement state are left alone. With no
        /// local player the call does nothing.
        /// </summary>
        private void AngleStartMove()
        {
            if (null == m_PlayerSelf)
            {
                return;
            }

            UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
            tempAIState.IsJoyStickMoving = true;
        }

        /// <summary>
        /// Counterpart of AngleStartMove: it clears the same flag under the same null guard.
        /// </summary>
        private void AngleStopMove()
        {
            if (null == m_PlayerSelf)
            {
                return;
            }

            UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
            tempAIState.IsJoyStickMoving = false;
        }

        /// <summary>
        /// Unlike OpenFightWorld, this only ever leaves camera control. Outside camera control
        /// nothing happens, and no AI state is synced to the network here.
        /// </summary>
        internal void FightAutomatically()
        {
            if (null == m_PlayerSelf)
            {
                return;
            }

            if (IsUserInCameraControlState())
            {
                UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
                tempAIState.Reset();
                tempAIState.AiLogic = (int)AILogicType.AI_LOGIC_TYPE_USER_ORDINARY;

                m_PlayerSelf.SetAIEnable(true);

                UserMovementStateInfo movementStateInfo = m_PlayerSelf.GetMovementStateInfo();
                movementStateInfo.IsMoving = false;

                // Always false, because this path only exits camera control.
                GfxForLogicThread.PublishGfxEvent("UI.Battle.BattleControll", "", new object[] { false }); // 通知前端进入/退出战斗模式
            }
        }

        /// <summary>
        /// 无操作脱战，需要重置脱战条件
        /// </summary>
        private void RefreshWithoutOperationTime()
        {
            if (null == m_PlayerSelf)
            {
                return;
            }

            // Outside camera control, or with no local player, PauseStartTime is left unchanged.
            if (IsUserInCameraControlState())
            {
                UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
                tempAIState.PauseStartTime = TimeUtility.GetLocalMilliseconds();
            }
        }


        /// <summary>
        /// 关闭战斗相关的UI界面，如结算界面等
        /// </summary>
        private void CloseBattleUI()
        {
            // CurrentRole is used without a null check, so a current role must exist. TargetUI is
            // reset to -1 before the close event goes out.
            LobbyClient.Instance.CurrentRole.TargetUI = -1;
            GfxForLogicThread.PublishGfxEvent("UI.Battle.CloseBattleUI", "");
        }

        //控制左下角AI控制图标的状态
        private void HandleUsePveFlashBack(int isOpenUI)
        {
            // Any positive value opens the panel, and zero or a negative value closes it. Both
            // branches publish the same event, differing only in the boolean.
            if (isOpenUI > 0)
            {
                GfxForLogicThread.PublishGfxEvent("UI.Hall.OpenPveFlashBack", "", new object[] { true });
            }
            else
            {
                GfxForLogicThread.PublishGfxEvent("UI.Hall.OpenPveFlashBack", "", new object[] { false });
            }
        }

        private bool IsUserInCameraControlState()
        {
            // Both conditions are needed: AI enabled and logic set to camera control.
            // Camera-control logic with AI disabled, or no local player at all, counts as not in
            // camera control.
            if (null != m_PlayerSelf)
            {
                UserAiStateInfo tempAIState = m_PlayerSelf.GetAiStateInfo();
                if (m_PlayerSelf.GetAIEnable() && tempAIState.AiLogic == (int)AILogicType.AI_LOGIC_TYPE_CAMERA_CONTROL)
                {
                    return true;
                }
            }
            return false;
        }

        private void HandleQuitBattle()
        {
            // Quitting a battle takes exactly the room-quit path.
            HandleQuitRoom();
        }

        internal void HandleQuitRoom()
        {
            // Room-server battles leave through the battle network with the "quit" reason. Every
            // other case, including no running scene, leaves through the lobby.
            if (IsRunWithRoomServer())
            {
                NetworkSystem.Instance.SendQuitRoom("quit");
            }
            else
            {
                LobbyNetwork.LobbyNetworkSystem.Instance.QuitRoom(true);
            }
        }

        // 重连时清理并重建战斗状态
        private void HandleReconnect()
        {
            // Outside room-server scenes this does nothing. The counters are cleared first. User
            // and NPC characters are removed while the managers still hold them, because both
            // loops walk the managers' lists. The managers are reset only after both loops.
            if (IsRunWithRoomServer())
            {
                LogSystem.Info("WorldSystem.HandleReconnect, clear battle state");
                ClearBattleState();

                for (LinkedListNode<UserInfo> userNode = m_UserMgr.Users.FirstValue; null != userNode; userNode = userNode.Next)
                {
                    UserInfo user = userNode.Value;
                    if (null != user)
                    {
                        GameLogicAPI.Instance.RemoveUserCharacter(user.GetId());
                        // Impacts whose config ImpactType is 3 are left running. Every other
                        // impact that has a registered logic is stopped on its user by impact id.
                        List<ImpactInfo> impacts = user.GetSkillStateInfo().GetAllImpact();
                        for (int i = 0; i < impacts.Count; i++)
                        {
                            IImpactLogic impactLogic = ImpactLogicManager.Instance.GetImpactLogic(impacts[i].ConfigData.ImpactLogicId);
                            if (null != impactLogic && impacts[i].ConfigData.ImpactType != 3)
                            {
                                impactLogic.StopImpact(user, impacts[i].m_ImpactId);
                            }
                        }
                    }
                }

                for (LinkedListNode<NpcInfo> npcNode = m_NpcMgr.Npcs.FirstValue; null != npcNode; npcNode = npcNode.Next)
                {
                    NpcInfo npc = npcNode.Value;
                    if (null != npc)
                    {
                        GameLogicAPI.Instance.RemoveNpcCharacter(npc.GetId());
                    }
                }

                // The UI is switched out of battle mode before the managers are emptied and the
                // create request goes out.
                GfxForLogicThread.PublishGfxEvent("UI.Battle.BattleControll", "", new object[] { false }); // 通知前端进入/退出战斗模式
                LogSystem.Info("WorldSystem.HandleReconnect, reset managers");

                m_UserMgr.Reset();
                m_NpcMgr.Reset();
                m_SpatialSystem.Reset();

                // The create message is sent last, once local users, NPCs and spatial data have
                // been reset, and no fields are set on it here.
                Msg_CRC_Create msg = new Msg_CRC_Create();
                NetworkSystem.Instance.SendMessage(MessageDefine.Msg_CRC_Create, msg);
                LogSystem.Info("WorldSystem.HandleReconnect, send create message");
            }
        }

        // 场景加载完成
        internal void OnLoadFinish()
        {
            // Nothing happens until OnSceneEnterSuccess has marked the running scene as entered.
            if (null != m_RunningScene && m_RunningScene.IsSuccessEnter())
            {
                if (IsRunWithRoomServer())
                {
                    // While GetConnectState() is 18 or below, the waiting overlay is shown and the
                    // method returns. It does not retry by itself, so it must be called again
                    // later.
                    if (NetworkSystem.Instance.GetConnectState() <= 18)
                    {
                        GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowWaiting", "", new object[] { true });
                        return;
                    }
                    GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowWaiting", "", new object[] { false });
                    // After StartGame, field scenes enter through the lobby with the current scene
                    // id and skip the story message. Other room-server scenes send "scene_start"
                    // to the story system.
                    NetworkSystem.Instance.StartGame();
                    if (IsFieldScene())
                    {
                        LobbyNetwork.LobbyNetworkSystem.Instance.EnterField(m_CurSceneId, 0);
                        return;
                    }
                    ClientStorySystem.Instance.SendMessage("scene_start", 0);
                    return;
                }

                // Local scenes, pure client or PVE, hide both overlays and open a confirm box
                // whose answer goes to HandleDialogResult.
                if (IsPureClientScene() || IsPveScene())
                {
                    GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowLoading", "", new object[] { false });
                    GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowWaiting", "", new object[] { false });
                    GfxForLogicThread.PublishGfxEvent("UI.Common.MessageBox", "", new object[] {
                        Dict.Get("scene_load_tip"),
                        null,
                        Dict.Get("scene_load_confirm"),
                        Dict.Get("scene_load_cancel"),
                        new MyAction<int>(HandleDialogResult),
                        true });
                }
            }
        }

        // 检查当前场景是否为服务器指定的目标场景
        internal void CheckTargetScene()
        {
            // If the entered scene matches the server's target and this is a room-server scene,
            // the reconnect rebuild runs. On a mismatch, the overlays are hidden and a change to
            // the target scene is queued instead of run at once.
            hyKVlS1zWGNUAwyPND1.RunningScene sceneNode = GetRunningSceneLogicData();
            if (null != sceneNode && sceneNode.IsSuccessEnter())
            {
                if (sceneNode.ResId == NetworkSystem.Instance.GetTargetSceneId())
                {
                    if (IsRunWithRoomServer())
                    {
                        HandleReconnect();
                    }
                }
                else
                {
                    GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowLoading", "", new object[] { false });
                    GfxForLogicThread.PublishGfxEvent("UI.Loading.ShowWaiting", "", new object[] { false });
                    QueueAction<int, bool, bool>(new MyFunc<int, bool, bool>(ChangeScene), NetworkSystem.Instance.GetTargetSceneId(), false);
                }
            }
        }

        internal void OnSceneEnterSuccess()
        {
            // This sets the flag that OnLoadFinish, CheckTargetScene and ReturnToLogin read
            // through IsSuccessEnter.
            if (null != m_RunningScene)
            {
                m_RunningScene.SetSuccessEnter();
            }
        }

        internal void DisconnectAll()
        {
            // The battle link is closed before the lobby link, and neither is checked for an open
            // state first.
            NetworkSystem.Instance.Close();
            LobbyNetwork.LobbyNetworkSystem.Instance.Disconnect();
        }

        public void ReturnToLogin()
        {
            try
            {
                // While a scene whose type is not 4 is still entering, the call re-queues itself
                // and returns, so it waits until the scene is entered. A scene of type 4, or no
                // scene at all, skips the wait.
                if (null != m_RunningScene && m_RunningScene.GetSceneConfig().m_Type != 4 && !m_RunningScene.IsSuccessEnter())
                {
                    QueueAction(new MyAction(ReturnToLogin));
                    return;
                }
                // The battle link is quit first, then the lobby is logged out (which stops its
                // reconnect tick), and only then is the UI told to show login. Any exception is
                // logged and the UI event is not sent.
                NetworkSystem.Instance.QuitBattle(false);
                LobbyNetwork.LobbyNetworkSystem.Instance.Logout();
                GfxForLogicThread.PublishGfxEvent("UI.Login.ReturnToLogin", "");
            }
            catch (System.Exception ex)
            {
                LogSystem.Error("WorldSystem.ReturnToLogin, Exception:{0},Trace:{1}", ex.Message, ex.StackTrace);
            }
        }
        #endregion

        #region 操作判定区
        /// <summary>
        /// 服务器判定 是否需要游戏逻辑系统，目前仅在非单机情况下运行网络热身操作
        /// </summary>
        /// <returns></returns>
        public bool IsPureClientScene()
        {
            // With no scene this returns true, as IsServerSelectScene does. The other kind checks
            // in this region return false.
            if (m_RunningScene == null)
            {
                return true;
            }
            else
            {
                return m_RunningScene.IsPureClientScene();
            }
        }
        //服务器判定 是否为pve场景
        public bool IsPveScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPveScene();
            }
        }

        //服务器判定 是否为新手场景
        public bool IsNewbieScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsNewbieScene();
            }
        }
        //服务器判定 是否为pvp场景
        public bool IsPvapScene()
        {
            // This calls the scene's IsPvapScene, which is separate from IsPvpScene below and is
            // not part of IsRunWithRoomServer.
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPvapScene();
            }
        }
        /// <summary>
        /// 服务器判定 是否为战利品场景
        /// </summary>
        /// <returns></returns>
        public bool IsLootScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsLootScene();
            }
        }
        //服务器判定 是否为多人pve
        public bool IsMultiPveScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsMultiPveScene();
            }
        }
        //服务器判定 是否为多人pvp
        public bool IsMpvpScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsMpvpScene();
            }
        }
        //服务器判定 是否为pvp
        public bool IsPvpScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPvpScene();
            }
        }
        //服务器判定 是否为军团战场景
        public bool IsCorpsBattleScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsCorpsBattleScene();
            }
        }
        /// <summary>
        /// 是否为远征关卡
        /// </summary>
        /// <returns></returns>
        public bool IsExpeditionScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsExpeditionScene();
            }
        }

        /// <summary>
        /// 是否为秘境
        /// </summary>
        /// <returns></returns>
        public bool IsSecretArea()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsSecretArea();
            }
        }

        /// <summary>
        /// 是否为剧情关卡
        /// </summary>
        /// <returns></returns>
        public bool IsStoryScene()
        {
            // The wrapper names differ from the scene methods: this calls IsStory, just as
            // IsELiteScene calls IsElite and IsGoldScene calls IsRob.
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsStory();
            }
        }
        /// <summary>
        /// 是否为远精英关卡
        /// </summary>
        /// <returns></returns>
        public bool IsELiteScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsElite();
            }
        }
        /// <summary>
        /// 是否为双人竞技场
        /// </summary>
        /// <returns></returns>
        public bool IsPartnerScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPartner();
            }
        }
        /// <summary>
        /// 是否为试炼
        /// </summary>
        /// <returns></returns>
        public bool IsAttemptScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            } 
            else
            {
                return m_RunningScene.IsAttempt();
            }
            
        }
        /// <summary>
        /// 是否为掠夺
        /// </summary>
        /// <returns></returns>
        public bool IsGoldScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            } 
            else
            {
                return m_RunningScene.IsRob();
            }
        }
        /// <summary>
        /// 是否为副本
        /// </summary>
        /// <returns></returns>
        public bool IsPlatformDefense()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPlatformDefense();
            }
        }

        public bool IsMoba()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsMoba();
            }
        }

        public bool IsPair()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsPair();
            }
        }

        /// <summary>
        /// 是否为军团副本
        /// </summary>
        /// <returns></returns>
        public bool IsCorpsScene()
        {
            if (m_RunningScene == null)
            {
                return false;
            }
            else
            {
                return m_RunningScene.IsCorpsScene();
            }
        }

        /// <summary>
        /// 是否为野外场景
        /// </summary>
        /// <returns></returns>
        public bool IsFieldScene()
        {
            // Same null rule as the others, written with an early return.
            if (m_RunningScene == null)
            {
                return false;
            }
            
            return m_RunningScene.IsFieldScene();
        }

        //服务器判定 是否为服务器选择场景，需要统一输入第一个
        public bool IsServerSelectScene()
        {
            // With no scene this returns true, the same default IsPureClientScene uses.
            if (m_RunningScene == null)
            {
                return true;
            }
            else
            {
                return m_RunningScene.IsServerSelectScene();
            }
        }

        // 是否运行在联机战斗情况，当前含PVP/MPVE/MPVP/COPRS_BATTLE
        public bool IsRunWithRoomServer()
        {
            // True only for PVP, multi-player PVE, multi-player PVP or corps-battle scenes, and
            // false with no scene. IsFieldScene is not part of this test; OnLoadFinish checks it
            // only after this returns true.
            return IsPvpScene() || IsMultiPveScene() || IsMpvpScene() || IsCorpsBattleScene();
        }
        #endregion

        /// <summary>
        /// A plain get/set over m_CurMpvpHealthBarUserId, with no validation.
        /// </summary>
        public int CurMpvpHealthBarUserId
        {
            get
            { 
                return m_CurMpvpHealthBarUserId;
            }
            set
            {
                m_CurMpvpHealthBarUserId = value;
            }
        }

        /// <summary>
        /// Clears the battle bookkeeping before a reconnect rebuilds the battle.
        /// </summary>
        private void ClearBattleState()
        {
            // Only the end flag and the counters are reset here. Characters and managers are
            // cleared afterwards by HandleReconnect.
            m_IsBattleEnd = false;
            m_BattleEndTime = 0;
            m_KillCount = 0;
            m_DeadCount = 0;
            m_ReliveCount = 0;
            m_ComboCount = 0;
            m_MaxComboCount = 0;
            m_SelfKill = 0;
            m_SelfDead = 0;
        }

        /// <summary>
        /// Answer of the message box OnLoadFinish opens after a local scene has loaded. What the
        /// two buttons lead to is not in the tree, so the answer is only logged.
        /// </summary>
        private void HandleDialogResult(int result)
        {
            LogSystem.Info("WorldSystem.HandleDialogResult {0}", result);
        }

        // Exit buttons of the windows ShowFightingDoneTip opens: PVE goes back to the main city,
        // the room-server battles leave their room.
        private void OnClickExitPveBtn(int button)
        {
            // The button index is ignored. With no current role nothing is queued; otherwise the
            // change to the role's city scene runs later through the action queue.
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            if (roleInfo != null)
            {
                QueueAction<int, bool, bool>(ChangeScene, roleInfo.CitySceneId, false);
            }
        }

        private void OnClickExitMultiPveBtn(int button)
        {
            // The button index is ignored, and the player leaves through HandleQuitRoom.
            HandleQuitRoom();
        }

        private void OnClickExitMpvpBtn(int button)
        {
            // Same as the multi-player PVE exit: the button index is ignored and the room is quit.
            HandleQuitRoom();
        }

        /// <summary>
        /// Shows a dictionary text with its arguments as a highlight prompt; the scene context and
        /// the room server's prompt message both come here.
        /// </summary>
        internal void HandleHighlightPrompt(string dict_id, object[] args)
        {
            PutMessageNoticeDict(dict_id, args);
        }

        /// <summary>
        /// A named game event from the lobby; the story scripts listen for it.
        /// </summary>
        internal void TriggerGameEvent(string eventName)
        {
            ClientStorySystem.Instance.SendMessage(eventName);
        }

        /// <summary>
        /// The kind of fight the running scene is: its config type, -1 without a scene.
        /// </summary>
        internal int GetCurrentFightType()
        {
            // Returns -1 also when a scene exists but has no config. Otherwise it returns m_Type
            // unchanged, the same field ReturnToLogin compares with 4.
            if (null != m_RunningScene && null != m_RunningScene.GetSceneConfig())
            {
                return m_RunningScene.GetSceneConfig().m_Type;
            }
            return -1;
        }
    }
}
