/*
 * Runs the client world's per-frame character work and scene setup: story, GM script and
 * scene-logic loading, movement, recovery, skill and death handling, and the throttled position
 * and activity messages. Each Tick method keeps its own last-run timestamp from
 * TimeUtility.GetLocalMilliseconds and does its work only once its interval has passed, so it can
 * be called every frame. TickMovement, TickRecover and TickCharacters walk the same user and NPC
 * linked lists from m_UserMgr and m_NpcMgr. Death is detected by comparing DeadTime against zero,
 * so each death's one-off work runs on one tick only. Much behaviour depends on scene-type checks
 * such as IsPureClientScene and IsPveScene.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SyleDor;
using MitaTec;
using DashFireSpatial;
using GfxModule.Impact;
using ScriptRuntime;


namespace MitaTec
{
    public partial class WorldSystem
    {
        public static void InitFashion(CharacterInfo user)
        {
        }

        /// <summary>
        /// Follows the SummonOwnerId chain upward and returns the last character found on it, or
        /// obj itself when obj is not an NPC or has no owner. The walk stops at a non-NPC, at an
        /// owner id of zero or less, or when the lookup returns null; in that last case the
        /// previous link is kept. Example: summon A owned by summon B owned by user U gives U.
        /// </summary>
        public static CharacterInfo GetFinalSummonOwner(CharacterInfo obj)
        {
            CharacterInfo finalSummonOwner = obj;
            CharacterInfo tempObj = obj;
            do
            {
                NpcInfo npcInfo = tempObj as NpcInfo;
                if (npcInfo == null)
                {
                    break;
                }
                if (npcInfo.SummonOwnerId <= 0)
                {
                    break;
                }
                // The lookup result replaces tempObj before the null check, so a missing owner
                // ends the loop while finalSummonOwner still holds the last character that was
                // found.
                tempObj = Instance.GetCharacter(npcInfo.SummonOwnerId);
                if (tempObj != null)
                {
                    finalSummonOwner = tempObj;
                }
            } while (tempObj != null);
            return finalSummonOwner;
        }

        /// <summary>
        /// Applies buffId to character with the character as its own sender, at its current
        /// position and facing, and then reads the resulting impact back by id. The returned value
        /// is whatever GetImpactInfoById yields after the send, so callers should allow for null.
        /// </summary>
        static ImpactInfo AddBuffToCharacter(CharacterInfo character, int buffId)
        {
            ScriptRuntime.Vector3 position = character.GetMovementStateInfo().GetPosition3D();
            float faceDir = character.GetMovementStateInfo().GetFaceDir();
            ImpactSystem.Instance.SendImpactToCharacter(character, buffId, character.GetId(), -1, -1, position, faceDir);
            return character.GetSkillStateInfo().GetImpactInfoById(buffId);
        }

        /// <summary>
        /// Returns userId unchanged when no user holds it. Otherwise it tries userId*10000 plus a
        /// random 0 to 99 and recurses until a free id is found. Example: if 7 is taken, the next
        /// try lies in 70000..70099.
        /// </summary>
        int AdjustUserId(int userId)
        {
            UserInfo userInfo = m_UserMgr.GetUserInfo(userId);
            if (userInfo != null)
            {
                int nextUserId = userId*10000 + Helper.Random.Next(0, 100);
                return AdjustUserId(nextUserId);
            }
            return userId;
        }

        /// <summary>
        /// Despite the name, the only effect is to replace the NPC actor's idle animations with the
        /// m_IdleAnims of unit unitId from the running scene's data table. Nothing happens when
        /// info, the unit data or the actor is missing.
        /// </summary>
        void InitNpcInfoTalkLib(NpcInfo info, int unitId)
        {
            if (info == null)
            {
                return;
            }
            Data_Unit data = GetRunningSceneLogicData().GetDataTable().GetUnit(unitId);
            if (data != null)
            {
                NpcActor animation = GameActorManager.Instance.GetNpcActor(info.GetId());
                if (animation != null)
                {
                    animation.OverrideIdleAnimations(data.m_IdleAnims);
                }
            }
        }

        /// <summary>
        /// Builds the local player's actor entity and its effect list, keyed by m_PlayerSelfId,
        /// only when m_PlayerSelf is set.
        /// </summary>
        private void CreateCurrentMasterFromLobby()
        {
            if (m_PlayerSelf != null)
            {
                GameActorManager.Instance.CreateEntity(m_PlayerSelfId);
                CreateFxList(m_PlayerSelfId);
            }
        }

        /// <summary>
        /// Prepares the story manager for the current scene. Story set 1 is loaded only in
        /// pure-client or PvE scenes. Set 100 is loaded from the scene config's logic DSL files
        /// when the scene has any and is empty otherwise, and set 102 is always loaded empty. The
        /// local GM script, if any, is loaded last.
        /// </summary>
        private void InitStory()
        {
            StorySystem.StoryManager storySystem = StorySystem.StoryManager.Instance;
            // The role-based globals and story set 1 exist only in pure-client and PvE scenes.
            // Each global is added only if absent, so values from an earlier load are kept.
            // PartnerUnitId is the exception: it is set on every load, replacing any earlier
            // value.
            if (IsPureClientScene() || IsPveScene())
            {
                RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
                if (IsPartnerScene())
                {
                    storySystem.GetGlobalVariables()[StoryVariableNames.PartnerUnitId] = currentRole.PartnerCombat.GetUnitId();
                }
                if (!storySystem.GetGlobalVariables().ContainsKey(StoryVariableNames.BaseFightScore))
                {
                    // BaseFightScore leaves the equipment-strength part out of the role's fighting
                    // score. Example: a FightingScore of 5000 with an equipment strength score of
                    // 1200 stores 3800.
                    int equipmentStrengthScore = FightScoreCalcUtility.Instance.CalcEquipmentStrengthFightScore(currentRole);
                    storySystem.GetGlobalVariables().Add(StoryVariableNames.BaseFightScore, currentRole.FightingScore - equipmentStrengthScore);
                }
                if (!storySystem.GetGlobalVariables().ContainsKey(StoryVariableNames.Level))
                {
                    storySystem.GetGlobalVariables().Add(StoryVariableNames.Level, currentRole.Level);
                }
                if (!storySystem.GetGlobalVariables().ContainsKey(StoryVariableNames.NeedShowMorrowReward))
                {
                    storySystem.GetGlobalVariables().Add(StoryVariableNames.NeedShowMorrowReward, currentRole.MorrowRewardInfo.NeedShowUI);
                }
                // Set 1 is loaded after the globals above are written, so its stories can read
                // them.
                storySystem.LoadStories(1, new string[0]);
            }
            hyKVlS1zWGNUAwyPND1.RunningScene curScene = GetRunningSceneLogicData();
            // A scene without logic DSL files still gets empty sets 100 and 102, so those ids are
            // loaded on every scene start.
            if (curScene != null && curScene.GetSceneConfig().m_LogicDslFile != null)
            {
                storySystem.LoadStories(100, curScene.GetSceneConfig().m_LogicDslFile.ToArray());
                storySystem.LoadStories(102, new string[0]);
            }
            else
            {
                storySystem.LoadStories(100, new string[0]);
                storySystem.LoadStories(102, new string[0]);
            }
            LoadGmScriptFile();
        }

        /// <summary>
        /// Replaces whatever GM script is running with script. The order Reset, LoadScriptText,
        /// Start(1) clears the old state before the new text is parsed and started.
        /// </summary>
        private void LoadGmScript(string script)
        {
            GmScriptSystem.GetInstance().Reset();
            GmScriptSystem.GetInstance().LoadScriptText(script);
            GmScriptSystem.GetInstance().Start(1);
        }

        /// <summary>
        /// Loads and starts m_LocalStoryFile when it names an existing file. A path that names no
        /// file is cleared to an empty string, so later calls return at the first check.
        /// </summary>
        private void LoadGmScriptFile()
        {
            if (string.IsNullOrEmpty(m_LocalStoryFile))
            {
                return;
            }
            if (File.Exists(m_LocalStoryFile))
            {
                GmScriptSystem.GetInstance().Reset();
                GmScriptSystem.GetInstance().LoadScriptFile(m_LocalStoryFile);
                GmScriptSystem.GetInstance().Start(1);
                return;
            }
            m_LocalStoryFile = "";
        }

        /// <summary>
        /// Sends the room story file name to the server as a type-1 GM command. Nothing is sent
        /// while m_RoomStoryFile is null or empty.
        /// </summary>
        internal void SendGmCommand()
        {
            if (string.IsNullOrEmpty(m_RoomStoryFile))
            {
                return;
            }
            Msg_CR_GmCommand gmCommand = new Msg_CR_GmCommand();
            gmCommand.type = 1;
            gmCommand.content = m_RoomStoryFile;
            NetworkSystem.Instance.SendMessage(MessageDefine.Msg_CR_GmCommand, gmCommand);
        }

        /// <summary>
        /// Only in pure-client scenes, does two things from the lobby role: it opens a pending
        /// target-dungeon UI and restores the player's last position in the main city.
        /// </summary>
        void HandleTargetDungeon()
        {
            if (IsPureClientScene() == false)
            {
                return;
            }
            RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
            // A TargetUI of 0 or more means a UI is pending. It is set back to -1 after sending,
            // so the UI opens only once per request.
            if (currentRole.TargetUI >= 0)
            {
                StorySystem.StoryManager.Instance.SendMessage(ClientSystemGfx.OpenTargetDungeonUI, new object[] { currentRole.TargetUI });
                GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.Exit, ClientSystemGfx.PowerSystem, new object[]{ true }); 
                currentRole.TargetUI = -1;
            }
            // The position is restored only when the running scene is the role's last main city.
            // The logic position is set first, and then the game object is moved on X and Z only.
            if (currentRole.LastMainCityId == m_RunningScene.ResId && m_PlayerSelf != null)
            {
                m_PlayerSelf.GetMovementStateInfo().SetPosition(currentRole.LastPositionInMainCity);
                GameActor aimObject = GameActorManager.Instance.GetActor(m_PlayerSelfId);
                if (aimObject != null)
                {
                    GfxForLogicThread.UpdateGameObjectLocalPosition2D(aimObject.ActorId(), currentRole.LastPositionInMainCity.X, currentRole.LastPositionInMainCity.Z);
                }
            }
        }

        /// <summary>
        /// Copies the scene's SceneLogicConfig entries into m_SceneLogicInfoMgr. Client-flagged
        /// entries are always added. Server-flagged ones are added only in pure-client or PvE
        /// scenes, and an entry with both flags counts as client.
        /// </summary>
        void LoadSceneLogic()
        {
            if (m_RunningScene == null)
            {
                return;
            }
            MyDictionary<int, object> sceneLogicConfig = m_RunningScene.GetDataTable().m_SceneLogicMgr.GetData();
            foreach (KeyValuePair<int, object> kvp in sceneLogicConfig)
            {
                // Entries that are not SceneLogicConfig are skipped rather than failing the loop.
                SceneLogicConfig cfg = kvp.Value as SceneLogicConfig;
                if (cfg == null)
                {
                    continue;
                }
                if (cfg.m_IsClient)
                {
                    m_SceneLogicInfoMgr.AddSceneLogicInfo(cfg.GetId(), cfg);
                }
                else if (cfg.m_IsServer)
                {
                    if (IsPureClientScene() || IsPveScene())
                    {
                        m_SceneLogicInfoMgr.AddSceneLogicInfo(cfg.GetId(), cfg);
                    }
                }
            }
        }

        /// <summary>
        /// At most once per 1000 ms, scans a 2-unit circle around the local player for an NPC of
        /// type NT_Teammate owned by that player. The loop stops at the first match.
        /// </summary>
        void TickActivityCircler()
        {
            long curTime = TimeUtility.GetLocalMilliseconds();
            const int kCheckInterval = 1000;
            // The strict comparison means a pass runs only after more than 1000 ms have gone by
            // since the last one.
            if (m_LastActivityCirclerTime + kCheckInterval < curTime)
            {
                m_LastActivityCirclerTime = curTime;
                if (m_PlayerSelf != null)
                {
                    bool check = false;
                    m_PlayerSelf.GetId();
                    List<ISpaceObject> mateList = m_SpatialSystem.GetObjectInCircle(m_PlayerSelf.GetMovementStateInfo().GetPosition3D(), 2f);
                    foreach (ISpaceObject tObject in mateList)
                    {
                        if (tObject != null)
                        {
                            if (tObject.GetObjType() == SpatialObjType.kNPC)
                            {
                                NpcInfo tNpc = tObject.RealObject as NpcInfo;
                                if (tNpc != null && tNpc.OwnerId == m_PlayerSelf.GetId() && tNpc.NpcType == NpcType.NT_Teammate)
                                {
                                    tObject.GetID();
                                    check = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Once a minute, walks the activity counters and publishes ShowActivityMessagePanel for
        /// each counter that is active now and whose own circle interval has elapsed. Each counter
        /// keeps its own mLastCircleTime, so counters circle independently within the minute
        /// checks.
        /// </summary>
        void TickWeekLimitActivityCircler()
        {
            long curTime = TimeUtility.GetLocalMilliseconds();
            if (curTime > m_LastWeekLimitActivityTime + 60000)
            {
                m_LastWeekLimitActivityTime = curTime;
                DateTime dateTime = DateTime.Now;
                for (int i = 0, icnt = WCJuBiuVpA.Count; i < icnt; i++)
                {
                    // The list also holds the scroll messages LoadConfigData adds; only the
                    // activity counters are circled here.
                    WeekLimitActivityCounter counter = WCJuBiuVpA[i] as WeekLimitActivityCounter;
                    if (counter == null)
                    {
                        continue;
                    }
                    // A negative mDayOfWeek matches every day. Otherwise it must equal today's
                    // DayOfWeek value, where Sunday is 0.
                    if (counter.mDayOfWeek >= 0 && counter.mDayOfWeek != (int) dateTime.DayOfWeek)
                    {
                        continue;
                    }
                    TimeSpan todayPassed = dateTime.TimeOfDay;
                    TimeSpan beginTime = counter.mBeginTime.TimeOfDay;
                    TimeSpan endTime = counter.mEndTime.TimeOfDay;
                    // Only the time of day is compared, and the window includes its start but not
                    // its end. Example: for 20:00 to 22:00, 21:30 passes and 22:00 is skipped.
                    if (todayPassed < beginTime || todayPassed >= endTime)
                    {
                        continue;
                    }
                    // Because this check runs only in the 60 s pass, a counter's effective
                    // interval is its mCircleChangeInterval rounded up to the next minute check.
                    if (counter.mLastCircleTime + counter.mCircleChangeInterval < curTime)
                    {
                        counter.mLastCircleTime = curTime;
                        GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ActivityMessage, ClientSystemGfx.ShowActivityMessagePanel, counter.mActivityId, counter.mCircleId);
                    }
                }
            }
        }

        /// <summary>
        /// Sends position traffic to the lobby about once a second, and only while connected and
        /// not queueing. vF1uU4fRAZ counts the one-second passes and decides which message goes
        /// out: the player's own position on every 10th pass and one mate's position request on
        /// every 5th.
        /// </summary>
        void TickSendPosition()
        {
            if (!LobbyNetwork.LobbyNetworkSystem.Instance.IsConnected || LobbyNetwork.LobbyNetworkSystem.Instance.IsQueueing)
            {
                return;
            }
            // Scene id 1000 sends no position traffic at all.
            if (GetCurSceneId() == 1000)
            {
                return;
            }
            long curTime = TimeUtility.GetLocalMilliseconds();
            const int queryAreaWorldInterval = 1000;
            if (curTime > m_LastSendTime + queryAreaWorldInterval)
            {
                m_LastSendTime = curTime;

                // Example: when vF1uU4fRAZ is 0 both messages go out, at 5 only the mate request,
                // at 10 both again.
                if (vF1uU4fRAZ % 10 == 0 && m_PlayerSelf != null)
                {
                    MovementStateInfo posInfo = m_PlayerSelf.GetMovementStateInfo();
                    LobbyMessaging.LobbyJsonMessage message = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.UpdatePosition);
                    JsonDataHelper.SetValue(message.Json, JsonMessageKeys.Account, LobbyClient.Instance.AccountInfo.Account);
                    Msg_CL_UpdatePosition tPos = new Msg_CL_UpdatePosition();
                    tPos.m_X = posInfo.PositionX;
                    tPos.m_Z = posInfo.PositionZ;
                    tPos.m_FaceDir = posInfo.GetFaceDir();
                    message.ProtoData = tPos;
                    Messaging2.MessageRouter.Send(message);
                    QueryAreaWorldPosInfo();
                }
                // Every 5th tick (about every 5 s) one mate's position is requested, cycling
                // round-robin through m_GuidToObjId so each mate is polled in turn.
                if (vF1uU4fRAZ % 5 == 0)
                {
                    int curSel = 0;
                    int MateCount = m_GuidToObjId.Count;
                    if (MateCount > 0)
                    {
                        // The index can lie past the end when mates have left since the last pass,
                        // so it is reset to the first entry. Example: 3 mates and an index of 3
                        // start again at 0.
                        if (uNSueBQFvD >= MateCount)
                        {
                            uNSueBQFvD = 0;
                        }
                        // Dictionary order is used as the round-robin order, so the entry picked
                        // depends on how m_GuidToObjId enumerates.
                        foreach (var kvp in m_GuidToObjId)
                        {
                            if (curSel == uNSueBQFvD)
                            {
                                ulong userId = kvp.Key;
                                LobbyMessaging.LobbyJsonMessage request = new LobbyMessaging.LobbyJsonMessage(JsonMessageID.RequestUserPosition);
                                JsonDataHelper.SetValue(request.Json, JsonMessageKeys.Account,
                                    LobbyClient.Instance.AccountInfo.Account);
                                Msg_CL_RequestUserPosition tPosition = new Msg_CL_RequestUserPosition();
                                tPosition.m_User = userId;
                                request.ProtoData = tPosition;
                                Messaging2.MessageRouter.Send(request);
                            }
                            curSel++;
                        }

                        // Advancing by one modulo the current count means each mate is asked for
                        // once every MateCount mate passes.
                        uNSueBQFvD = (uNSueBQFvD + 1) % MateCount;
                    }
                }
                // The tick counter wraps at m_MaxCityUsers, so the %10 and %5 checks only stay in step
                // if that modulus is a multiple of 10.
                vF1uU4fRAZ = (vF1uU4fRAZ + 1) % m_MaxCityUsers;
            }
        }

        /// <summary>
        /// Ticks the AI system and then stores the new time checkpoint in the world state, so the
        /// stored checkpoint follows that AI tick.
        /// </summary>
        void TickStateMachine()
        {
            m_AiSystem.Tick();
            m_WorldStateInfo.m_LastCheckPointTime = TimeSnapshot.DoCheckPoint();
        }

        /// <summary>
        /// Each moving character advances at its move speed for the time since the last pass:
        /// toward its TargetPosition, where it stops, or along its move direction when it has
        /// none (the player's keys and joystick). A step the spatial system says it can't pass
        /// is not taken and marks the move as blocked.
        /// </summary>
        void TickMovement()
        {
            // The first pass has no earlier time, so seconds is 0 and every MoveCharacter call
            // returns at once. Real movement starts on the second pass.
            long now = TimeUtility.GetLocalMilliseconds();
            // Example: 50 ms between passes gives seconds = 0.05. At a MoveSpeed of 6 that is a
            // step of 0.3 units.
            float seconds = m_LastMoveTickTime > 0 ? (now - m_LastMoveTickTime) / 1000.0f : 0;
            m_LastMoveTickTime = now;
            for (LinkedListNode<UserInfo> current = m_UserMgr.Users.FirstValue; current != null; current = current.Next)
            {
                MoveCharacter(current.Value, seconds);
            }
            for (LinkedListNode<NpcInfo> current = m_NpcMgr.Npcs.FirstValue; current != null; current = current.Next)
            {
                MoveCharacter(current.Value, seconds);
            }
        }

        /// <summary>
        /// Advances one character by MoveSpeed times seconds, on the X/Z plane only; Y is carried
        /// over. A character that is not moving, is dead or has a step of zero or less is left as
        /// it is.
        /// </summary>
        void MoveCharacter(CharacterInfo obj, float seconds)
        {
            MovementStateInfo move = obj.GetMovementStateInfo();
            float step = obj.GetActualProperty().MoveSpeed * seconds;
            if (!move.IsMoving || obj.IsDead() || step <= 0)
            {
                return;
            }
            Vector3 pos = move.GetPosition3D();
            Vector3 target = move.TargetPosition;
            // A TargetPosition equal to Vector3.Zero counts as no target, so the character then
            // moves along its move direction.
            bool toTarget = !Geometry.IsSamePoint(target, Vector3.Zero);
            bool arrived = false;
            Vector3 next;
            if (toTarget)
            {
                // Distance is measured with the target raised or lowered to the character's own Y,
                // so height differences never delay arrival.
                float dist = Geometry.Distance(pos, new Vector3(target.X, pos.Y, target.Z));
                arrived = dist <= step;
                // When the step reaches the target the character lands exactly on it. Otherwise it
                // moves the fraction step/dist of the way. Example: from (0,0,0) toward (3,y,4),
                // dist is 5, and a step of 1 gives part 0.2 and next (0.6,0,0.8). dist is never 0
                // here, because a step above 0 then counts as arrived.
                float part = arrived ? 1 : step / dist;
                next = new Vector3(pos.X + (target.X - pos.X) * part, pos.Y, pos.Z + (target.Z - pos.Z) * part);
            }
            else
            {
                float dir = move.GetMoveDir();
                // A dir of 0 moves along +Z and π/2 along +X, since X uses sine and Z uses cosine.
                next = new Vector3(pos.X + step * (float)Math.Sin(dir), pos.Y, pos.Z + step * (float)Math.Cos(dir));
            }
            // A blocked step changes no position and leaves IsMoving true, so the character tries
            // again on the next pass. The check is skipped when the character has no spatial
            // system.
            if (null != obj.SpatialSystem && !obj.SpatialSystem.CanPass(obj.SpaceObject, next))
            {
                move.IsMoveMeetObstacle = true;
                return;
            }
            move.IsMoveMeetObstacle = false;
            move.SetPosition(next);
            // IsMoving is cleared only after the final step has actually been applied.
            if (arrived)
            {
                move.IsMoving = false;
            }
        }

        /// <summary>
        /// Local milliseconds of the previous TickMovement; 0 means no pass has happened yet.
        /// </summary>
        private long m_LastMoveTickTime = 0;

        /// <summary>
        /// Every 5000 ms, adds each living character's HP and energy recovery, clamped at the
        /// maximum. Users also get time-based rage from their talent. The scene's recover
        /// coefficients scale only the users' values; NPCs use their raw recovery.
        /// </summary>
        void TickRecover()
        {
            // The factors default to 1 when there is no running scene or scene config.
            float hpRecoverFactor = 1f;
            float energyRecoverFactor = 1f;
            if (m_RunningScene != null)
            {
                if (m_RunningScene.GetSceneConfig() != null)
                {
                    SceneConfig sceneConfig = m_RunningScene.GetSceneConfig();
                    hpRecoverFactor = sceneConfig.m_RecoverHpCoefficient;
                    energyRecoverFactor = sceneConfig.m_RecoverMpCoefficient;
                }
            }
            long curTime = TimeUtility.GetLocalMilliseconds();
            if (curTime > m_LastRecoverTime + 5000)
            {
                m_LastRecoverTime = curTime;
                for (LinkedListNode<UserInfo> current = m_UserMgr.Users.FirstValue; current != null; current = current.Next)
                {
                    UserInfo userInfo = current.Value;
                    if (userInfo.IsDead())
                    {
                        continue;
                    }
                    float hpRecover = userInfo.GetActualProperty().HpRecover*hpRecoverFactor;
                    float energyRecover = userInfo.GetActualProperty().EnergyRecover*energyRecoverFactor;
                    // The recovery is truncated to int before it is added, so a value between
                    // 0.0001 and 1 passes this check but adds 0.
                    if (hpRecover > 0.0001)
                    {
                        // A value that would reach or pass HpMax is written as HpMax itself.
                        // Example: Hp 950, HpMax 1000, HpRecover 40 and a factor of 1.5 give 60;
                        // 1010 is at least 1000, so Hp becomes 1000.
                        if (userInfo.Hp + (int)hpRecover >= userInfo.GetActualProperty().HpMax)
                        {
                            userInfo.SetHp(Operate_Type.OT_Absolute, userInfo.GetActualProperty().HpMax);
                        }
                        else
                        {
                            userInfo.SetHp(Operate_Type.OT_Relative, (int)hpRecover);
                        }
                    }
                    if (energyRecover > 0.0001)
                    {
                        if (userInfo.Energy + (int)energyRecover >= userInfo.GetActualProperty().EnergyMax)
                        {
                            userInfo.SetEnergy(Operate_Type.OT_Absolute, userInfo.GetActualProperty().EnergyMax);
                        }
                        else
                        {
                            userInfo.SetEnergy(Operate_Type.OT_Relative, (int)energyRecover);
                        }
                    }
                    if (userInfo.TalentManager != null)
                    {
                        // Rage is added in the same 5 s pass whenever the talent attribute exists
                        // and is active, and is not clamped here.
                        AutoAddRageByTime timeCall = userInfo.TalentManager.GetTalentAttribute(AttributeId.kAutoAddRageByTime) as AutoAddRageByTime;
                        if (timeCall != null && timeCall.IsActive)
                        {
                            userInfo.SetRage(Operate_Type.OT_Relative, timeCall.GetAddRage());
                        }
                    }
                }
                for (LinkedListNode<NpcInfo> current = m_NpcMgr.Npcs.FirstValue; current != null; current = current.Next)
                {
                    NpcInfo npcInfo = current.Value;
                    if (npcInfo.IsDead())
                    {
                        continue;
                    }
                    float hpRecover = npcInfo.GetActualProperty().HpRecover;
                    float energyRecover = npcInfo.GetActualProperty().EnergyRecover;
                    if (hpRecover > 0.0001)
                    {
                        if (npcInfo.Hp + (int)hpRecover >= npcInfo.GetActualProperty().HpMax)
                        {
                            npcInfo.SetHp(Operate_Type.OT_Absolute, npcInfo.GetActualProperty().HpMax);
                        }
                        else
                        {
                            npcInfo.SetHp(Operate_Type.OT_Relative, (int)hpRecover);
                        }
                    }
                    if (energyRecover > 0.0001)
                    {
                        if (npcInfo.Energy + (int)energyRecover >= npcInfo.GetActualProperty().EnergyMax)
                        {
                            npcInfo.SetEnergy(Operate_Type.OT_Absolute, npcInfo.GetActualProperty().EnergyMax);
                        }
                        else
                        {
                            npcInfo.SetEnergy(Operate_Type.OT_Relative, (int)energyRecover);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs every frame over all users: skill ticks, attribute recalculation, gfx-flag sync,
        /// death handling and loot-scene grounding. It then handles the local master's death or
        /// life. Summons that die with their summoner are collected during the user loop and
        /// removed only after it ends.
        /// </summary>
        void TickCharacters()
        {
            List<NpcInfo> deleteObjects = new List<NpcInfo>();
            for (LinkedListNode<UserInfo> current = m_UserMgr.Users.FirstValue; current != null; current = current.Next)
            {
                UserInfo userInfo = current.Value;
                if (userInfo.SkillController != null)
                {
                    SkillInfo last = userInfo.GetSkillStateInfo().GetCurSkillInfo();
                    // The current skill and its start time are taken before OnTick, so a new skill
                    // can be told apart from the one that was already running.
                    float lastStart = null != last ? last.StartTime : -1;
                    userInfo.SkillController.OnTick();
                    // A skill that starts on this tick hits.
                    SkillInfo cur = userInfo.GetSkillStateInfo().GetCurSkillInfo();
                    // A skill counts as new when it is a different object, or when it is the same
                    // skill with a changed StartTime, that is, restarted.
                    if (null != cur && cur.IsSkillActivated && (cur != last || cur.StartTime != lastStart))
                    {
                        OnUserSkillStarted(userInfo, cur);
                    }
                }
                // Attributes are recalculated once for any mix of these six change flags, and all
                // six are cleared after, so the next recalculation waits for a new change.
                if (userInfo.LevelChanged || userInfo.GetSkillStateInfo().BuffChanged || userInfo.GetEquipmentStateInfo().EquipmentChanged || userInfo.GetLegacyStateInfo().LegacyChanged || userInfo.ParterChanged || userInfo.GetMedalStateInfo().MedalChanged)
                {
                    UserAttrCalculator.Calc(userInfo);
                    userInfo.LevelChanged = false;
                    userInfo.ParterChanged = false;
                    userInfo.GetSkillStateInfo().BuffChanged = false;
                    userInfo.GetEquipmentStateInfo().EquipmentChanged = false;
                    userInfo.GetLegacyStateInfo().LegacyChanged = false;
                    userInfo.GetMedalStateInfo().MedalChanged = false;
                }
                // The gfx state flag is synced only with a room server, and only for the local
                // player or units it owns. Other users keep the flag set.
                if (IsRunWithRoomServer() && userInfo.IsGfxStateFlagChanged)
                {
                    if (userInfo.GetId() == PlayerSelfId || userInfo.OwnerId == PlayerSelfId)
                    {
                        userInfo.IsGfxStateFlagChanged = false;
                        NetworkSystem.Instance.SyncGfxStateFlag(userInfo);
                    }
                }
                if (Instance.IsPureClientScene() == false)
                {
                    CheckClearCD(userInfo);
                }
                Buff_CommonService(userInfo);
                // Handles other users' deaths only; the local player is handled below. Setting
                // DeadTime makes this block run once per death, as long as DeadTime is not reset
                // to zero or below.
                if (userInfo.IsDead() && userInfo.GetId() != m_PlayerSelfId && userInfo.DeadTime <= 0)
                {
                    userInfo.DeadTime = TimeUtility.GetLocalMilliseconds();
                    List<NpcInfo> summonedObjeceList = userInfo.GetSkillStateInfo().GetSummonObject();
                    if (summonedObjeceList != null)
                    {
                        foreach (NpcInfo tNpcInfo in summonedObjeceList)
                        {
                            if (tNpcInfo.FollowSummonerDead)
                            {
                                deleteObjects.Add(tNpcInfo);
                            }
                        }
                    }
                    // In non-Pvap scenes the dead user's partner NPC is marked NeedDelete, not
                    // removed directly.
                    if (!IsPvapScene())
                    {
                        NpcInfo tPartner = NpcManager.GetNpcInfo(userInfo.PartnerId);
                        if (tPartner != null)
                        {
                            tPartner.NeedDelete = true;
                        }
                    }
                    if (IsLootScene())
                    {
                        StorySystem.StoryManager.Instance.SendMessage(ClientSystemGfx.LootUserDead, new object[0]);
                        StopLootAi();
                    }
                }
                if (IsLootScene())
                {
                    // In loot scenes every user that is neither under control nor casting is
                    // pulled to the ground through a queued gfx action.
                    if (!userInfo.IsUnderControl() && !userInfo.GetSkillStateInfo().IsSkillActivated())
                    {
                        GameActor aimObject = GameActorManager.Instance.GetActor(userInfo.GetId());
                        if (aimObject != null)
                        {
                            GfxForLogicThread.QueueGfxAction(GfxImpactSystem.Instance.Pull2Ground, aimObject.ActorId());
                        }
                    }
                }
            }
            // Each collected summon is removed from the world and the gfx side is told to release
            // it.
            if (deleteObjects.Count > 0)
            {
                foreach (NpcInfo tNpcInfo in deleteObjects)
                {
                    RemoveCharacter(tNpcInfo.GetId());
                    _SendMessageToGfxReleaseNpc(tNpcInfo);
                }
                deleteObjects.Clear();
            }
            if (m_PlayerSelf != null)
            {
                long curTime = TimeUtility.GetLocalMilliseconds();
                CombatStatisticInfo combatInfo = m_PlayerSelf.GetCombatStatisticInfo();
                if (combatInfo != null)
                {
                    if (combatInfo.MultiHitCount > 0)
                    {
                        // Once the break time passes, the combo counter resets and a hit number of
                        // 0 is published to clear the display.
                        if (combatInfo.HitCountBreakTime < curTime)
                        {
                            combatInfo.MultiHitCount = 0;
                            GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowHitNumber, ClientSystemGfx.PowerSystem, new object[]{ 0 });
                        }
                    }
                }
            }
            UserInfo master = Instance.GetLocalUserInfo();
            // The master counts as dead when Hp is zero or below. The block guarded by DeadTime
            // runs once on the first dead tick, and the partner handling after it repeats every
            // tick while dead.
            if (master != null && master.Hp <= 0)
            {
                if (master.DeadTime <= 0)
                {
                    master.GetCombatStatisticInfo().AddDeadCount(1);
                    if (master.SkillController != null)
                    {
                        // The current skill is interrupted so a cast cannot go on after death.
                        master.SkillController.ForceInterruptCurSkill();
                    }
                    if (IsPveScene() || IsPureClientScene())
                    {
                        StorySystem.StoryManager.Instance.SendMessage(ClientSystemGfx.ShowKillAndDeadInfo, new object[] { master.GetId(), 0, master.UniqueId, master.KillerId });
                        StorySystem.StoryManager.Instance.SendMessage(ClientSystemGfx.DeadCheck, new object[] { master.GetId(), master.UniqueId, master.KillerId });
                        CheckRunMessageByHero();
                    }
                    // DeadTime is set after the death messages above and before the respawn UIs
                    // below. This makes the guarded block run once per death.
                    master.DeadTime = TimeUtility.GetLocalMilliseconds();
                    if (IsPveScene() && !IsExpeditionScene() && !IsPvapScene())
                    {
                        GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowRespawnWithCoinUI, ClientSystemGfx.PowerSystem, new object[0]);
                    }
                    if (IsMultiPveScene())
                    {
                        if (IsAttemptScene() || IsPlatformDefense() || IsPair())
                        {
                            int remindTime = GetRemindReviveTimes();
                            if (remindTime > 0)
                            {
                                GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowRespawnWithDiamondUI, ClientSystemGfx.PowerSystem, new object[0]);
                            }
                        }
                        else if (IsMoba())
                        {
                            GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowRespTimeUI, ClientSystemGfx.PowerSystem, 10);
                        }
                        else if (IsFieldScene())
                        {
                            // In field scenes, a world chat line names the killer. It uses the
                            // attacker if it is a user, or else the owner of an NT_Summon NPC
                            // attacker, or else the unknown-player text.
                            GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowRespawnWithDiamondUI, ClientSystemGfx.PowerSystem, new object[0]);
                            string playerMessage = Dict.Get(DictionaryId.kPlayerBeKill);
                            CharacterInfo attacker = GetCharacter(master.KillerId);
                            NpcInfo attackNpc = null;
                            UserInfo attackUserWithInhere = null;
                            if (attacker != null)
                            {
                                attackNpc = attacker.CastNpcInfo();
                                attackUserWithInhere = attacker.CastUserInfo();
                            }
                            UserInfo attackUser = null;
                            if(attackNpc !=null)
                            {
                                if(attackNpc.NpcType == NpcType.NT_Summon)
                                {
                                    attackUser = GetCharacter(attackNpc.OwnerId) as UserInfo;
                                }
                            }
                            string players;
                            if (attackUserWithInhere != null)
                            {
                                players = Dict.Format(DictionaryId.kPlayerWithInhere, attackUserWithInhere.GetNickName());
                            }
                            else
                            {
                                if (attackUser != null)
                                {
                                    players = Dict.Format(DictionaryId.kPlayerWithInhere, attackUser.GetNickName());
                                }
                                else
                                {
                                    players = Dict.Get(DictionaryId.kUnknownPlayer);
                                }
                            }
                            GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ChatMessage, ClientSystemGfx.AddMessage, (int)ChatType.CT_WORLD, 0ul, playerMessage, 0, 0, LobbyClient.Instance.CurrentRole.Guid, master.GetNickName(), master.GetHeroID(), master.GetVipMedalId(), players);
                        }
                    }
                    if (IsCorpsBattleScene())
                    {
                        GfxForLogicThread.PublishGfxEvent(ClientSystemGfx.ShowCorpsRespawnWithDiamondUI, ClientSystemGfx.PowerSystem, new object[0]);
                    }
                    if (IsLootScene())
                    {
                        StorySystem.StoryManager.Instance.SendMessage(ClientSystemGfx.LootMasterDead, new object[0]);
                        StopLootAi();
                    }
                    // All player input is turned off at death. This method never turns it back on.
                    PlayerControl.Instance.EnableMoveInput = false;
                    PlayerControl.Instance.EnableRotateInput = false;
                    PlayerControl.Instance.EnableSkillInput = false;
                }
                // Outside Pvap scenes, while the master is dead, the partner NPC is marked
                // NeedDelete and the role's active partner HP percent is set to 0 on every tick.
                if (!IsPvapScene())
                {
                    NpcInfo tPartner = NpcManager.GetNpcInfo(master.PartnerId);
                    if (tPartner != null)
                    {
                        tPartner.NeedDelete = true;
                        RoleInfo ownerLobbyInfo = LobbyClient.Instance.CurrentRole;
                        if (ownerLobbyInfo != null)
                        {
                            ownerLobbyInfo.PartnerStateInfo.ActivePartnerHpPercent = 0;
                        }
                    }
                }
                ProcessMessageInMasterDead();
            }
            else if (!IsPvapScene() && !IsPvpScene() && !IsLootScene() && !IsMpvpScene() && !IsCorpsBattleScene() && ShouldTickAliveMaster())
            {
                TickAliveMaster();
            }
            // Runs on every call of TickCharacters, whether the master is dead or alive.
            CheckAntiAddiction();
        }

        // Per-character and per-death steps of TickCharacters and TickSendPosition that have no
        // body in the tree; what they did is not known, so they do nothing, the master is not
        // ticked alive and no revive attempts are offered.
        void CheckClearCD(UserInfo userInfo)
        {
        }

        void Buff_CommonService(UserInfo userInfo)
        {
        }

        void CheckRunMessageByHero()
        {
        }

        /// <summary>
        /// Returns 0, so the diamond respawn UI in attempt, platform-defense and pair scenes is
        /// never published.
        /// </summary>
        int GetRemindReviveTimes()
        {
            return 0;
        }

        void ProcessMessageInMasterDead()
        {
        }

        bool ShouldTickAliveMaster()
        {
            return false;
        }

        void TickAliveMaster()
        {
        }

        void CheckAntiAddiction()
        {
        }

        void QueryAreaWorldPosInfo()
        {
        }
    }
}
