/*
 * Runs the client-side expedition stages inside the partial WorldSystem. It spawns each stage's
 * monster waves or player mirrors, times the pause after a wave is cleared, and records the stage
 * result. CreateExpeditionObjects fills the active stage with its first wave, or with mirrors
 * built from ExpeditionImageInfo, and a successful spawn uses up one FlushNum. TickExpedition
 * watches the NPC count. Once the count reaches zero it starts MonsterDeadTime and fires the clear
 * event once, and more than 7 seconds later it calls FlushExpeditionTollgate. That call either
 * spawns the next ET_Common wave or, when no waves are left, fills LastSuccessCache or publishes
 * the result. The shared state is the current role's ExpeditionPlayerInfo and the TollgateData
 * flags IsDoClear, IsPlayAnim and IsPostResult, and the remaining methods scale NPCs and mirrors
 * and handle scene-loaded events.
 */
using System;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 客户端专用的逻辑世界系统，逻辑世界里没有必要的内容都没有 e.g.:
    ///     MapManager
    /// </summary>
    public partial class WorldSystem
    {
        // 远征关卡的刷怪与结算检测
        private void TickExpedition()
        {
            // Outside an expedition scene the method returns before it reads any expedition state,
            // so MonsterDeadTime and the stage flags keep their values until a tick runs in an
            // expedition scene.
            if (!IsExpeditionScene())
            {
                return;
            }

            // A positive count means enemies are still alive, so the wait timer is neither started
            // nor advanced.
            int count = GetNpcNum();
            if (count > 0)
            {
                return;
            }

            // Without a current role there is no ExpeditionPlayerInfo to read, so the tick is
            // skipped. It starts working again on a later tick once a role exists.
            if (LobbyClient.Instance.CurrentRole == null)
            {
                return;
            }

            ExpeditionPlayerInfo expeditionInfo = LobbyClient.Instance.CurrentRole.GetExpeditionInfo();
            // Nothing runs until the stage has been active for more than 3.9 seconds, so the empty
            // enemy count right after loading is not taken as a cleared wave.
            if (expeditionInfo != null && expeditionInfo.Tollgates != null && expeditionInfo.StartTime > 0 && TimeUtility.CurTimestamp - expeditionInfo.StartTime > 3.9)
            {
                // ActiveTollgate selects the stage being fought. Only ET_Boss and ET_Common stages
                // pass the next check, so stages of any other type, such as the mirror types, get
                // no wait timer, clear event or FlushExpeditionTollgate call from this method.
                ExpeditionPlayerInfo.TollgateData tollgateData = expeditionInfo.Tollgates[expeditionInfo.ActiveTollgate];
                if (tollgateData != null && (tollgateData.Type == EnemyType.ET_Boss || tollgateData.Type == EnemyType.ET_Common))
                {
                    // A negative MonsterDeadTime means the timer is not running. It is set once,
                    // when the count first reaches zero, and goes back to -1 after the next wave
                    // or the result is handled.
                    if (expeditionInfo.MonsterDeadTime < 0)
                    {
                        // Storing the current timestamp makes MonsterDeadTime positive, which the
                        // later MonsterDeadTime > 0 checks rely on. On this same tick elapsed
                        // works out to zero, so no animation plays yet.
                        expeditionInfo.MonsterDeadTime = TimeUtility.CurTimestamp;
                        // With FlushNum at zero or below, no waves remain, so this is the end of
                        // the stage and the end notices are sent once, when the timer starts.
                        if (tollgateData.FlushNum <= 0)
                        {
                            // Both notices use fixed arguments: an empty argument array to
                            // StoryManagerProxy, and a single false to the gfx side. They sit
                            // inside the branch that starts the timer, so they go out once per
                            // final clear and not on every tick of the wait.
                            V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(43216), new object[0]);
                            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(43258), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(2520), new object[] { false });
                        }
                    }

                    // elapsed is the number of seconds since the wave died. Example: with
                    // MonsterDeadTime 100, a tick at 105.5 gives 5.5, which plays the animation
                    // only when FlushNum is zero or below. A tick at 108.2 gives 8.2, which plays
                    // it whatever FlushNum is.
                    double elapsed = TimeUtility.CurTimestamp - expeditionInfo.MonsterDeadTime;
                    // Timing of the stage animation, counted from MonsterDeadTime. After the last
                    // wave it plays once more than 5 seconds have passed. In every case it plays
                    // once more than 8 seconds have passed. IsPlayAnim keeps it to a single play.
                    if (expeditionInfo.MonsterDeadTime > 0 && elapsed > 5)
                    {
                        if (elapsed > 8)
                        {
                            // IsPlayAnim is set only when PlayTollgateAnim returns true, so a call
                            // that reported false would be tried again on the next tick while the
                            // timing still holds.
                            if (!tollgateData.IsPlayAnim && PlayTollgateAnim())
                            {
                                tollgateData.IsPlayAnim = true;
                            }
                        }
                        else if (!tollgateData.IsPlayAnim && tollgateData.FlushNum <= 0 && PlayTollgateAnim())
                        {
                            tollgateData.IsPlayAnim = true;
                        }
                    }

                    // Without a positive MonsterDeadTime, neither the clear event nor the flush of
                    // the next wave can run on this tick.
                    if (expeditionInfo.MonsterDeadTime > 0)
                    {
                        // IsDoClear makes the clear event fire once per wave.
                        // FlushExpeditionTollgate sets it back to false after spawning, so the
                        // next wave can fire it again.
                        if (!tollgateData.IsDoClear)
                        {
                            // 1 means no waves remain and 0 means more waves follow. This flag is
                            // published with the clear event.
                            int isFinished = tollgateData.FlushNum > 0 ? 0 : 1;
                            // The event name, channel and payload are fixed apart from isFinished.
                            // Example: FlushNum 2 gives a payload of 0, and FlushNum 0 gives a
                            // payload of 1.
                            GfxForLogicThread.PublishGfxEvent(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(39614), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(39646), new object[] { isFinished });
                            tollgateData.IsDoClear = true;
                        }

                        // The next wave is spawned, or the result posted, more than 7 seconds
                        // after the enemies die. Example: the last enemy dies at t=100, the clear
                        // event fires at once, and FlushExpeditionTollgate runs on the first tick
                        // after t=107.
                        if (TimeUtility.CurTimestamp - expeditionInfo.MonsterDeadTime > 7)
                        {
                            // FlushExpeditionTollgate reads the same ActiveTollgate stage. It
                            // either spawns the next wave, which lowers FlushNum and clears
                            // IsDoClear, or it posts the result. The reset below runs only after
                            // this call, so a new wait cannot start before the flush has been
                            // tried.
                            FlushExpeditionTollgate();
                            // Setting MonsterDeadTime back to -1 lets the next empty count start a
                            // new wait.
                            expeditionInfo.MonsterDeadTime = -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spawns the next monster wave while FlushNum is above zero. Otherwise it records or
        /// publishes the stage result once, guarded by IsPostResult.
        /// </summary>
        private void FlushExpeditionTollgate()
        {
            // The local user supplies the level given to each spawned monster. Without a local
            // user nothing is spawned and no result is posted, but TickExpedition still resets
            // MonsterDeadTime, so another try comes only after a fresh 7-second wait.
            UserInfo player = Instance.GetLocalUserInfo();
            if (player == null)
            {
                return;
            }

            ExpeditionPlayerInfo expeditionInfo = null;
            // The expedition info comes from the current role in LobbyClient. If the role or its
            // info is missing, the method returns with FlushNum and every stage flag left
            // untouched.
            if (LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                if (null != role)
                {
                    expeditionInfo = role.GetExpeditionInfo();
                }
            }

            if (null == expeditionInfo)
            {
                return;
            }

            // 先增加怪
            if (expeditionInfo.ActiveTollgate >= 0 && expeditionInfo.Tollgates != null &&expeditionInfo.ActiveTollgate<expeditionInfo.Tollgates.Length)
            {
                // ActiveTollgate is used here only when it lies inside Tollgates. When it is out
                // of range, the call changes nothing.
                ExpeditionPlayerInfo.TollgateData tollgateData = expeditionInfo.Tollgates[expeditionInfo.ActiveTollgate];
                // A non-null stage with FlushNum above zero takes the spawn path, and every other
                // case goes to the result branch below. Only ET_Common stages with matching
                // EnemyList and EnemyAttrList spawn here, so a boss or mirror stage that still has
                // FlushNum left makes this call do nothing at all.
                if (tollgateData != null && tollgateData.FlushNum > 0)
                {
                    // 怪
                    if (tollgateData.Type == EnemyType.ET_Common && tollgateData.EnemyList != null && tollgateData.EnemyList.Count > 0 &&
                        tollgateData.EnemyAttrList != null && tollgateData.EnemyAttrList.Count > 0 && tollgateData.EnemyList.Count == tollgateData.EnemyAttrList.Count)
                    {
                        // EnemyList and EnemyAttrList are read as parallel lists: entry i of one
                        // gives the unit id and entry i of the other gives that monster's
                        // attribute id. Example: EnemyList [1001, 1002] with EnemyAttrList [0, 7]
                        // spawns both units and boosts only the second.
                        int cnt = tollgateData.EnemyList.Count;
                        for (int i = 0; i < cnt; ++i)
                        {
                            // A unit id of zero or below is skipped, but the loop keeps going, so
                            // the other entries still spawn.
                            int unitId = tollgateData.EnemyList[i];
                            if (unitId > 0)
                            {
                                // 如果单位
                                foreach (var item in m_RunningScene.eUZWgreBdp().m_UnitMgr.GetData())
                                {
                                    // Every unit in the running scene's data whose id equals
                                    // unitId is spawned. A unit id listed twice in EnemyList, or
                                    // present twice in the scene data, therefore produces that
                                    // many NPCs.
                                    Data_Unit unitData = item.Value as Data_Unit;
                                    if (unitData.GetId() == unitId)
                                    {
                                        NpcInfo npcInfo = m_NpcMgr.AddNpc(unitData);
                                        if (npcInfo != null)
                                        {
                                            //生成的时候不要在同一点生成的最好。
                                            ExpeditionTollgateConfig config = ExpeditionTollgateConfigProvider.Instance.GetExpeditionTollgateConfig(expeditionInfo.ActiveTollgate + 1);
                                            if (config != null && config.m_Pos != null)
                                            {
                                                int cntPos = config.m_Pos.Count - 1;
                                                int index = Helper.Random.Next(0, cntPos);
                                                // A zero vector from the config counts as an
                                                // unusable position, and the NPC then keeps whatever
                                                // position AddNpc gave it.
                                                Vector3 bornPos = Converter.ConvertVector3D(config.m_Pos[index]);
                                                if (Vector3.Zero != bornPos)
                                                {
                                                    npcInfo.GetMovementStateInfo().SetPosition(bornPos);
                                                }
                                            }
                                            // The level must be set before UpAttribute, because
                                            // UpAttribute reads GetLevel to size the attribute
                                            // bonus. So each monster and its bonus scale with the
                                            // local player's current level.
                                            npcInfo.SetLevel(player.GetLevel());
                                            npcInfo.SetAIEnable(true);
                                            // Each spawned NPC gets its own SkillController, bound
                                            // to the shared GfxSkillSystem instance.
                                            npcInfo.SkillController = new SkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);

                                            // 添加到环
                                            euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());

                                            // Talk data is set up from the unit's config id, not
                                            // from the runtime NPC id that AddNpc assigned.
                                            InitNpcInfoTalkLib(npcInfo, unitData.GetId());

                                            // 提升属性
                                            int attrid = tollgateData.EnemyAttrList[i];
                                            if (attrid > 0)
                                            {
                                                // An attribute id of zero or below leaves the NPC
                                                // with the base properties it got from its unit
                                                // data.
                                                UpAttribute(npcInfo, attrid);
                                            }
                                        }
                                    }
                                }
                            }                        
                        }

                        // Each spawned wave uses up one FlushNum. The return keeps the result
                        // branch from running in the same call.
                        --tollgateData.FlushNum;
                        // Clearing IsDoClear lets TickExpedition send a clear event again once
                        // this wave dies.
                        tollgateData.IsDoClear = false;
                        // The decrement above does not depend on how many NPCs were added, so a
                        // wave whose ids all fail to match still uses up one FlushNum.
                        return;
                    }
                }
                else
                {
                    // 通知逻辑关卡结束
                    double CurTime = TimeUtility.CurTimestamp;
                    // TimeDiff is measured from StartTime, the start of the stage, not from
                    // MonsterDeadTime.
                    double TimeDiff = CurTime - expeditionInfo.StartTime;
                    // IsPostResult makes sure a stage result is recorded or published only once.
                    // The time check also requires at least 1 second since StartTime.
                    if (TimeDiff > 1 && !tollgateData.IsPostResult)
                    {
                        // Every reported value is read from the local player at the moment the
                        // result is posted, and rage goes through unchanged.
                        int sceneId = GetCurSceneId();
                        int tollgate = expeditionInfo.ActiveTollgate;
                        UserInfo playerinfo = GetLocalUserInfo();
                        int hp = playerinfo.Hp;
                        int energy = playerinfo.Energy;
                        int rage = playerinfo.Rage;

                        int hpMax = playerinfo.GetActualProperty().HpMax;
                        int energyMax = playerinfo.GetActualProperty().EnergyMax;
                        int rageMax = playerinfo.GetActualProperty().RageMax;

                        // 去吧系数影响去掉
                        // VVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVVV
                        if (tollgateData.Type == EnemyType.ET_OnePlayer || tollgateData.Type == EnemyType.ET_TwoPlayer)
                        {
                            // Dividing by the coefficient turns the scaled values back into base
                            // values. Example: hp 3000 and hpMax 6000 with HpMaxCoefficient 1.5
                            // become 2000 and 4000. Both coefficients are then set to 1.0, so the
                            // scaling does not stay on the player after a mirror stage.
                            if (playerinfo.HpMaxCoefficient > 0)
                            {
                                hp = (int)(hp / playerinfo.HpMaxCoefficient);
                                hpMax = (int)(hpMax / playerinfo.HpMaxCoefficient);
                            }

                            if (playerinfo.EnergyMaxCoefficient > 0)
                            {
                                energy = (int)(energy / playerinfo.EnergyMaxCoefficient);
                                energyMax = (int)(energyMax / playerinfo.EnergyMaxCoefficient);
                            }

                            playerinfo.HpMaxCoefficient = 1.0f;
                            playerinfo.EnergyMaxCoefficient = 1.0f;
                        }
                        // ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^


                        // 计算百分比千位
                        int hpPing = (int)Math.Ceiling((float)hp / (hpMax > 0 ? hpMax : 1) * 1000);
                        // Each value is a per-mille of its maximum, rounded up, and a maximum of
                        // zero or below is replaced by 1 so the division has a nonzero divisor.
                        // Example: 1234 hp out of 5000 gives 246.8, which becomes 247.
                        int energyPing = (int)Math.Ceiling((float)energy / (energyMax > 0 ? energyMax : 1) * 1000);
                        int rageping = (int)Math.Ceiling((float)rage / (rageMax > 0 ? rageMax : 1) * 1000);
                        // The stage counts as won only if the player still has hp left.
                        bool isWin = hp > 0;

                        // Both values stay 0 when the player has no partner NPC in the scene.
                        int partnerId = 0;
                        int partnerHp = 0;

                        // The partner is looked up among this world's NPCs by the player's
                        // PartnerId. The id that gets reported is the partner's link id, not this
                        // runtime id.
                        NpcInfo partner = m_NpcMgr.GetNpcInfo(player.PartnerId);
                        if (partner != null)
                        {
                            partnerId = partner.GetLinkId();
                            float partnerCurHp = partner.Hp;
                            float partnerHpMax = partner.GetActualProperty().HpMax;
                            // Partner hp is an integer percent in the range 0 to 100, truncated.
                            partnerHp = (int)(partnerCurHp / partnerHpMax * 100);
                        }
                                                
                        // LastSuccessCache is positional. The order is scene, tollgate, the three
                        // per-mille values, win flag, hp, energy, hpMax, energyMax, rage,
                        // partnerId and partnerHp, so whoever reads it depends on this exact
                        // order.
                        if (expeditionInfo.LastSuccessCache != null)
                        {
                            // Clearing first keeps values from an earlier stage from mixing into
                            // this result.
                            expeditionInfo.LastSuccessCache.Clear();
                            expeditionInfo.LastSuccessCache.Add(sceneId);
                            expeditionInfo.LastSuccessCache.Add(tollgate);

                            expeditionInfo.LastSuccessCache.Add(hpPing);
                            expeditionInfo.LastSuccessCache.Add(energyPing);
                            expeditionInfo.LastSuccessCache.Add(rageping);
                            expeditionInfo.LastSuccessCache.Add(isWin ? 1 : 0);

                            expeditionInfo.LastSuccessCache.Add(hp);
                            expeditionInfo.LastSuccessCache.Add(energy);
                            expeditionInfo.LastSuccessCache.Add(hpMax);
                            expeditionInfo.LastSuccessCache.Add(energyMax);
                            expeditionInfo.LastSuccessCache.Add(rage);

                            expeditionInfo.LastSuccessCache.Add(partnerId);
                            expeditionInfo.LastSuccessCache.Add(partnerHp);
                            // IsSuccess marks that LastSuccessCache holds a new result. It is set
                            // only on this path, not when the result is published directly.
                            expeditionInfo.IsSuccess = true;

                            // A story message with the single argument 0 follows the cache update.
                            // It is not sent on the direct-publish path.
                            V4Icv69h2R5uQUWJHG9.StoryManagerProxy.GetInstance().SendMessage(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(43044), new object[] { 0 });
                        }
                        else
                        {
                            // With no cache, the result is published straight to the logic side.
                            // This payload has a different field order than the cache.
                            GfxForLogicThread.EventForLogic.Publish(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(7720), vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(1870), new object[] { sceneId, tollgate, hpPing, energyPing, rageping, partnerId, partnerHp, hpMax, energyMax });
                        }
                                                 
                        // The partner cache is cleared on both paths, after the partner values
                        // have been captured into the result.
                        expeditionInfo.ClearPartnerCache();

                        // Set last, so a failed publish above still leaves the result able to be
                        // posted again.
                        tollgateData.IsPostResult = true;
                    }
                }
            }
        }

        // 添加了检查出错的功能
        public bool ExpeditionErrorCheck()
        {
            // With no current role, the check reports a problem without asking the lobby for new
            // data.
            if (null == LobbyClient.Instance.CurrentRole)
            {
                return true;
            }

            bool hasProblem = false;
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            ExpeditionPlayerInfo expeditionInfo = role.GetExpeditionInfo();
            if (expeditionInfo != null)
            {
                // The check runs only when Tollgates exists and Schedule is zero or more.
                // Otherwise hasProblem stays false and the method returns false.
                if (null != expeditionInfo.Tollgates && expeditionInfo.Schedule >= 0)
                {
                    // Schedule is used as the index here, not ActiveTollgate.
                    ExpeditionPlayerInfo.TollgateData data = expeditionInfo.Tollgates[expeditionInfo.Schedule];

                    if (null != data)
                    {
                        if (data.Type == EnemyType.ET_Common || data.Type == EnemyType.ET_Boss)
                        {
                            // 怪
                            int EnemyCnt = data.EnemyList.Count;
                            if (EnemyCnt <= 0)
                            {
                                hasProblem = true;
                            }
                        }
                        else
                        {
                            // 玩家或镜像
                            int UserCnt = data.UserImageList.Count;
                            if (UserCnt <= 0)
                            {
                                hasProblem = true;
                            }
                        }

                        // An empty enemy list, or an empty mirror list, triggers a fresh
                        // expedition info request from the lobby. True is then returned, so the
                        // caller knows the local stage data could not be used.
                        if (hasProblem)
                        {
                            LobbyNetwork.LobbyNetworkSystem.Instance.RequestExpeditionInfo();
                        }
                    }
                }
            }

            return hasProblem;
        }

        // 添加k级远征需要创建的NPC和玩家
        private void CreateExpeditionObjects(UserInfo player)
        {
            // Builds the opening contents of the active stage: the first monster wave for
            // ET_Common and ET_Boss stages, or one mirror per ExpeditionImageInfo for the other
            // types. A null player ends the call, because the player's level, position and facing
            // are used to set up what is spawned.
            if (player == null)
            {
                return;
            }

            ExpeditionPlayerInfo expeditionInfo = null;
            if (LobbyClient.Instance.CurrentRole != null)
            {
                RoleInfo role = LobbyClient.Instance.CurrentRole;
                expeditionInfo = role.GetExpeditionInfo();
            }

            if (null == expeditionInfo)
            {
                return;
            }

            if (expeditionInfo.ActiveTollgate >= 0 && expeditionInfo.Tollgates != null)
            {
                // The stage is read from Tollgates by ActiveTollgate, the same stage that
                // TickExpedition and FlushExpeditionTollgate later work with.
                ExpeditionPlayerInfo.TollgateData tollgateData = expeditionInfo.Tollgates[expeditionInfo.ActiveTollgate];
                if (tollgateData != null)
                {
                    // Both common and boss stages spawn their first wave here, while
                    // FlushExpeditionTollgate spawns further waves only for ET_Common.
                    if (tollgateData.Type == EnemyType.ET_Common || EnemyType.ET_Boss==tollgateData.Type)
                    {
                        if (tollgateData.EnemyList != null && tollgateData.EnemyList.Count > 0 &&
                    tollgateData.EnemyAttrList != null && tollgateData.EnemyAttrList.Count > 0 && tollgateData.EnemyList.Count == tollgateData.EnemyAttrList.Count)
                        {
                            int cnt = tollgateData.EnemyList.Count;
                            for (int i = 0; i < cnt; ++i)
                            {
                                int unitId = tollgateData.EnemyList[i];
                                if (unitId > 0)
                                {
                                    // 如果单位
                                    foreach (var item in m_RunningScene.eUZWgreBdp().m_UnitMgr.GetData())
                                    {
                                        Data_Unit unitData = item.Value as Data_Unit;
                                        if (unitData.GetId() == unitId)
                                        {
                                            NpcInfo npcInfo = m_NpcMgr.AddNpc(unitData);
                                            if (npcInfo != null)
                                            {
                                                // This uses the same one-based config lookup and the
                                                // same zero-vector rule as the wave spawning in
                                                // FlushExpeditionTollgate.
                                                ExpeditionTollgateConfig config = ExpeditionTollgateConfigProvider.Instance.GetExpeditionTollgateConfig(expeditionInfo.ActiveTollgate + 1);
                                                if (config != null && config.m_Pos != null)
                                                {
                                                    int cntPos = config.m_Pos.Count;
                                                    int index = Helper.Random.Next(0, cntPos);
                                                    Vector3 bornPos = Converter.ConvertVector3D(config.m_Pos[index]);
                                                    if (Vector3.Zero != bornPos)
                                                    {
                                                        npcInfo.GetMovementStateInfo().SetPosition(bornPos);
                                                    }
                                                }
                                                //生成的时候不要在同一点生成的最好。
                                                npcInfo.SetLevel(player.GetLevel());
                                                // AI is switched on for each monster as it is added,
                                                // so monsters act as soon as they spawn.
                                                npcInfo.SetAIEnable(true);
                                                npcInfo.SkillController = new SkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);

                                                // 添加到环
                                                euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());

                                                InitNpcInfoTalkLib(npcInfo, unitData.GetId());

                                                // 提升属性
                                                int attrid = tollgateData.EnemyAttrList[i];
                                                if (attrid > 0)
                                                {
                                                    UpAttribute(npcInfo, attrid);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The first wave uses up one FlushNum, just like the waves spawned
                            // later.
                            --tollgateData.FlushNum;
                        }
                    }
                    else if (tollgateData.UserImageList != null && tollgateData.UserImageList.Count > 0)
                    {
                        // Each non-null image becomes one user object. A null entry is skipped
                        // without affecting the rest of the list.
                        int cnt = tollgateData.UserImageList.Count;
                        for (int i = 0; i < cnt; ++i)
                        {
                            ExpeditionImageInfo imageInfo = tollgateData.UserImageList[i];
                            if (imageInfo != null)
                            {
                                int unitId = imageInfo.HeroId;
                                // The image's HeroId is passed to AddUser as the id, and the same
                                // value is later set as the hero id.
                                UserInfo userInfo = m_UserMgr.AddUser(unitId);
                                if (userInfo != null)
                                {
                                    // The spawned object's id is stored back on the image data so
                                    // the mirror can be matched to it later.
                                    imageInfo.Guid = (ulong)userInfo.GetId();
                                    // The mirror is given this world's scene context before any
                                    // position or stats are set.
                                    userInfo.SceneContext = m_SceneContext;
                                    // Camp 2 puts the mirror on the side opposite the player.
                                    userInfo.SetCampId(2);

                                    // The player's current position is the fallback spawn point,
                                    // and the player's facing is the base for the mirror's facing.
                                    Vector3 pos = player.GetMovementStateInfo().GetPosition3D();
                                    // Subtracting pi turns the mirror to face the opposite way
                                    // from the player.
                                    float faceDir = player.GetMovementStateInfo().GetFaceDir() - 3.1415927f;
                                    // Mirror positions and AI come from the config at
                                    // ActiveTollgate + 1, as the monsters' positions do. If no
                                    // usable position is found, the mirror spawns where the
                                    // player stands.
                                    ExpeditionTollgateConfig config = ExpeditionTollgateConfigProvider.Instance.GetExpeditionTollgateConfig(expeditionInfo.ActiveTollgate + 1);
                                    if (config != null && config.m_Pos != null)
                                    {
                                        // The AI logic and the AI switch are set only when a
                                        // config with positions exists. Without one, the mirror
                                        // spawns at the player's position and this block does not
                                        // enable its AI.
                                        userInfo.GetAiStateInfo().AiLogic = config.m_ImageAiLogic;
                                        userInfo.SetAIEnable(true);
                                        int cntPos = config.m_Pos.Count - 1;
                                        int index = Helper.Random.Next(0, cntPos);
                                        Vector3 bornPos = Converter.ConvertVector3D(config.m_Pos[index]);
                                        if (Vector3.Zero != bornPos)
                                        {
                                            pos = bornPos;
                                        }
                                    }
                                    // Position and facing are applied together, after the spawn
                                    // point has been decided.
                                    userInfo.GetMovementStateInfo().SetPosition(pos.X, pos.Y, pos.Z);
                                    userInfo.GetMovementStateInfo().SetFaceDir(faceDir);

                                    // 添加到环
                                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().cKaoedkOZK(userInfo.GetId());

                                    // These identity and display fields are copied straight from
                                    // the image data.
                                    userInfo.SetLevel(imageInfo.Level);
                                    userInfo.SetHeroID(imageInfo.HeroId);
                                    userInfo.SetNickName(imageInfo.Nickname);
                                    userInfo.SetTitleId(imageInfo.TitleId);
                                    userInfo.SetVipMedalId(imageInfo.VipMedalId);
                                    userInfo.SetRefineId(imageInfo.RefineId);
                                    userInfo.SkillController = new SkillController(userInfo, GfxModule.Skill.GfxSkillSystem.Instance);

                                    // The mirror is added to the spatial system only when this
                                    // world has one.
                                    if (m_SpatialSystem != null)
                                    {
                                        m_SpatialSystem.AddObj(userInfo.SpaceObject);
                                    }

                                    // 清除随机性
                                    VZe9cP94ngmZmEEZjpr.zSbtpF95G0IwwnYCLov compInfo = euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().r1SZdSZTCA(userInfo.GetId());

                                    // 技能
                                    if (imageInfo.Skills != null)
                                    {
                                        // Default skills are removed so that only the image's
                                        // skills and the fixed skills below remain.
                                        userInfo.GetSkillStateInfo().RemoveAllSkill();
                                        // Before each non-null skill is added, its Category is
                                        // overwritten from its first preset slot. SetUpgradeSkill
                                        // then applies the skill's level to the mirror.
                                        int skillcnt = imageInfo.Skills.Count;
                                        for (int j = 0; j < skillcnt; ++j)
                                        {
                                            SkillInfo info = imageInfo.Skills[j];
                                            if (info != null)
                                            {
                                                SkillCategory type = SkillCategory.kNone;
                                                // The category comes only from the first preset
                                                // slot. SP_E maps to kBlock, and any other slot
                                                // leaves kNone.
                                                if (info.Postions.Presets[0] == SlotPosition.SP_A)
                                                    type = SkillCategory.kSkillA;
                                                else if (info.Postions.Presets[0] == SlotPosition.SP_B)
                                                    type = SkillCategory.kSkillB;
                                                else if (info.Postions.Presets[0] == SlotPosition.SP_C)
                                                    type = SkillCategory.kSkillC;
                                                else if (info.Postions.Presets[0] == SlotPosition.SP_D)
                                                    type = SkillCategory.kSkillD;
                                                else if (info.Postions.Presets[0] == SlotPosition.SP_E)
                                                    type = SkillCategory.kBlock;
                                                info.Category = type;
                                                userInfo.GetSkillStateInfo().AddSkill(info);

                                                // 技能随机性
                                                Instance.SetUpgradeSkill(userInfo, info.SkillId, type, info.SkillLevel);
                                            }
                                        }
                                    }

                                    // 基础技能
                                    PlayerConfig playerConfig = PlayerConfigProvider.Instance.GetPlayerConfig(userInfo.GetLinkId());
                                    // Fixed skills from the player config found by the mirror's
                                    // link id are added at level 1, after the image's own skills.
                                    // They are added only when that config lists at least one.
                                    if (playerConfig != null && playerConfig.m_FixedSkillList != null && playerConfig.m_FixedSkillList.Count > 0)
                                    {
                                        foreach (int id in playerConfig.m_FixedSkillList)
                                        {
                                            SkillInfo normalSkilInfo = new SkillInfo(id, 1);
                                            userInfo.GetSkillStateInfo().AddSkill(normalSkilInfo);
                                        }
                                    }

                                    // Runs after all skills are added, so it sees the complete
                                    // list.
                                    userInfo.ResetSkill();

                                    // 因为使用了外部数据，为了安全增加检测

                                    // 装备
                                    if (imageInfo.Equips != null)
                                    {
                                        // Index j is the equipment slot, both when reading the
                                        // image and when writing to the mirror.
                                        int equipCnt = imageInfo.Equips.Length;
                                        for (int j = 0; j < equipCnt; ++j)
                                        {
                                            ItemDataInfo equip = imageInfo.Equips[j];
                                            if (equip != null)
                                            {
                                                // The slot is cleared first, so an item with no
                                                // config entry leaves that slot empty instead of
                                                // keeping old data.
                                                userInfo.GetEquipmentStateInfo().ResetEquipmentData(j, false);

                                                // 先取得道具表中的所需信息，如果没有，就会导致客户端挂掉啊
                                                equip.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(equip.ItemId);
                                                if (equip.ItemConfig != null)
                                                {
                                                    userInfo.GetEquipmentStateInfo().SetEquipmentData(j, equip, false);
                                                }
                                            }
                                        }

                                        // Set attributes are recalculated once, after every slot
                                        // has been filled.
                                        userInfo.GetEquipmentStateInfo().UpdateSetsAttr(false);
                                    }

                                    // 宝石
                                    if (imageInfo.Gems != null)
                                    {
                                        // Gems are indexed by equipment slot, then by socket. Ids
                                        // of zero or below, and gems with no item config, are
                                        // skipped.
                                        for (int ii = 0; ii < imageInfo.Gems.Count; ii++)
                                        {
                                            if (imageInfo.Gems[ii] != null && imageInfo.Gems[ii].Count > 0)
                                            {
                                                for (int ii2 = 0; ii2 < imageInfo.Gems[ii].Count; ii2++)
                                                {
                                                    int gemId = imageInfo.Gems[ii][ii2];
                                                    if (gemId > 0)
                                                    {
                                                        // Each gem becomes a new item with level 1, count 1
                                                        // and no random property. Only the item id comes
                                                        // from the image.
                                                        ItemDataInfo Gem_ItemData = new ItemDataInfo(0);
                                                        Gem_ItemData.ItemId = gemId;
                                                        Gem_ItemData.Level = 1;
                                                        Gem_ItemData.ItemNum = 1;
                                                        Gem_ItemData.RandomProperty = 0;
                                                        Gem_ItemData.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(gemId);

                                                        if (Gem_ItemData.ItemConfig != null)
                                                        {
                                                            // ii is the equipment slot and ii2 is the socket
                                                            // within that slot.
                                                            userInfo.GetEquipmentStateInfo().InlayGem(ii, ii2, Gem_ItemData, false);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }



                                    // 法宝
                                    if (imageInfo.Magics != null)
                                    {
                                        // A magic id of zero or below clears that slot explicitly.
                                        for (int ii = 0; ii < imageInfo.Magics.Count; ii++)
                                        {
                                            // Magic items are built the same way as gems, at level
                                            // 1 with count 1. A positive id whose item config is
                                            // missing leaves that slot as it was.
                                            if (imageInfo.Magics[ii] > 0)
                                            {
                                                int equId = imageInfo.Magics[ii];
                                                ItemDataInfo magicItemData = new ItemDataInfo(0);
                                                magicItemData.ItemId = equId;
                                                magicItemData.Level = 1;
                                                magicItemData.ItemNum = 1;
                                                magicItemData.RandomProperty = 0;
                                                magicItemData.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(equId);

                                                if (magicItemData.ItemConfig != null)
                                                {
                                                    userInfo.GetEquipmentStateInfo().SetMagic(ii, magicItemData, false);
                                                }
                                            }
                                            else
                                            {
                                                userInfo.GetEquipmentStateInfo().SetMagic(ii, null, false);
                                            }
                                        }
                                    }

                                    // 精炼
                                    if (imageInfo.Refines != null)
                                    {
                                        // A refine level of zero or below clears that slot.
                                        for (int ii = 0; ii < imageInfo.Refines.Count; ii++)
                                        {
                                            // Only the refine level is carried over into a new
                                            // RefineInfo for that slot.
                                            if (imageInfo.Refines[ii] > 0)
                                            {
                                                RefineInfo NewRefine = new RefineInfo();
                                                NewRefine.Level = imageInfo.Refines[ii];
                                                userInfo.GetEquipmentStateInfo().SetRefine(ii, NewRefine, false);
                                            }
                                            else
                                            {
                                                userInfo.GetEquipmentStateInfo().SetRefine(ii, null, false);
                                            }
                                        }
                                    }

                                    // vip勋章
                                    userInfo.GetMedalStateInfo().SetMedalData(imageInfo.VipMedalId, false);

                                    // 印记
                                    if (imageInfo.Legacys != null)
                                    {
                                        // Only unlocked legacies are applied. A locked or null
                                        // entry leaves its slot untouched instead of resetting it.
                                        int legacyCnt = imageInfo.Legacys.Length;
                                        for (int j = 0; j < legacyCnt; ++j)
                                        {
                                            ItemDataInfo legacy = imageInfo.Legacys[j];
                                            if (legacy != null && legacy.IsUnlock)
                                            {
                                                userInfo.GetLegacyStateInfo().ResetLegacyData(j, false);
                                                legacy.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(legacy.ItemId);

                                                if (legacy.ItemConfig != null)
                                                {
                                                    userInfo.GetLegacyStateInfo().SetLegacyData(j, legacy, false);
                                                }
                                            }
                                        }

                                        // Combined legacy attributes are recalculated once, after
                                        // all slots.
                                        userInfo.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
                                    }

                                    // 元魂
                                    foreach (LootXSoulInfo xsoulInfo in imageInfo.XSoulInfo)
                                    {
                                        // Each soul item goes into the part given by its item
                                        // config's m_WearParts, keeping the image's level,
                                        // experience and model level. An item without a config is
                                        // skipped.
                                        ItemDataInfo ItemInfo = new ItemDataInfo(0);
                                        ItemInfo.ItemId = xsoulInfo.ItemId;
                                        ItemInfo.Level = xsoulInfo.Level;
                                        ItemInfo.Experience = xsoulInfo.Experience;
                                        ItemConfig ItemCfg = ItemConfigProvider.Instance.GetItemConfig(ItemInfo.ItemId);
                                        if (null != ItemCfg)
                                        {
                                            ItemInfo.ItemConfig = ItemCfg;
                                            XSoulPartInfo NewPart = new XSoulPartInfo((XSoulPart)ItemCfg.m_WearParts, ItemInfo);
                                            NewPart.ShowModelLevel = xsoulInfo.ModelLevel;
                                            userInfo.GetXSoulInfo().SetXSoulPartData((XSoulPart)ItemCfg.m_WearParts, NewPart);
                                        }
                                    }

                                    // 天赋
                                    foreach (TalentCardInfo talentInfo in imageInfo.GetTalentCards())
                                    {
                                        // Talent cards are equipped by their own slot, with guid,
                                        // id, level and experience copied from the image.
                                        ItemDataInfo ItemInfo = new ItemDataInfo(0);
                                        ItemInfo.ItemGuid = talentInfo.ItemGuid;
                                        ItemInfo.ItemId = talentInfo.ItemId;
                                        ItemInfo.Level = talentInfo.Level;
                                        ItemInfo.Experience = talentInfo.Experience;
                                        userInfo.TalentManager.EquipTalent(talentInfo.Slot, ItemInfo);
                                    }

                                    // InitTalent runs only after every card has been equipped, so
                                    // it sees the full set.
                                    InitTalent(userInfo);

                                    // 时装
                                    if (imageInfo.FashionInfo != null)
                                    {
                                        // At most three fashion slots are applied, one for each
                                        // EnumFashionIndex value used here.
                                        for (int ix = 0; ix < imageInfo.FashionInfo.Count && ix < 3; ix++)
                                        {
                                            // Fashion entries are applied by list position, with
                                            // the index cast to EnumFashionIndex, and each entry
                                            // is set to hidden.
                                            FashionDataInfo fashionData = imageInfo.FashionInfo[ix];
                                            userInfo.GetEquipmentStateInfo().SetDressedFashion(fashionData, (FashionInfo.EnumFashionIndex)ix, false);
                                            //设置时装显示状态，该状态非同步，只属于自己视野
                                            userInfo.GetEquipmentStateInfo().SetDressedFashionShowHide(false, (FashionInfo.EnumFashionIndex)ix);
                                        }
                                    }

                                    // Partners are taken from the image data as they are.
                                    userInfo.SetPartnerInfo(imageInfo.GetPartners());

                                    // 重新计算
                                    if (Geometry.IsSameFloat(userInfo.HpMaxCoefficient, 1.0f))
                                    {
                                        // The player's hp and energy are kept as fractions of
                                        // their maxima across the recalculation. Example: 600 of
                                        // 1000 hp is 0.6, and if HpMax becomes 1500 after
                                        // CaclCoefficient and Calc, hp is set to 900. This block
                                        // runs only while the mirror's HpMaxCoefficient still
                                        // equals 1.0.
                                        float playerhppercent = (float)player.Hp / player.GetActualProperty().HpMax;
                                        float playerep = (float)player.Energy / player.GetActualProperty().EnergyMax;
                                        ExpeditionPlayerInfo.CaclCoefficient(player, userInfo);
                                        UserAttrCalculator.Calc(player);
                                        player.SetHp(Operate_Type.OT_Absolute, (int)(player.GetActualProperty().HpMax * playerhppercent));
                                        player.SetEnergy(Operate_Type.OT_Absolute, (int)(player.GetActualProperty().EnergyMax * playerep));
                                    }

                                    // SetImageCoefficient gives the mirror coefficients based on
                                    // its level and the player's level.
                                    SetImageCoefficient(userInfo);
                                    // The coefficient must be set before this recalculation. After
                                    // it, the mirror starts with full hp and energy and no rage.
                                    UserAttrCalculator.Calc(userInfo);     // 镜像的属性在被赋值了属性以后需要再计算一次相关系数等
                                    userInfo.SetHp(Operate_Type.OT_Absolute, userInfo.GetActualProperty().HpMax);
                                    userInfo.SetEnergy(Operate_Type.OT_Absolute, userInfo.GetActualProperty().EnergyMax);
                                    userInfo.SetRage(Operate_Type.OT_Absolute, 0);
                                }
                            }
                        }

                        // All mirrors count as a single wave.
                        --tollgateData.FlushNum;

                        // All NPC AI is enabled once the mirrors have been built.
                        EnableAllNpcAi();
                    }

                    // Set for every stage type, including when nothing was spawned.
                    tollgateData.IsDelayRefreshed = true;
                }
            }
        }

        // 设置用于k级镜像的各种参数
        // k级才会使用拟人化系数的设定
        private void SetImageCoefficient(UserInfo imageInfo)
        {
            RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
            UserInfo userInfo = GetLocalUserInfo();
            if (userInfo == null)
            {
                return;
            }

            // CalcVipAreAve takes the local player's level and the mirror's level to produce the
            // coefficient. The energy coefficient is always set to the same value as the hp
            // coefficient.
            int playerlvl = userInfo.GetLevel();
            int imagelvl = imageInfo.GetLevel();
            imageInfo.HpMaxCoefficient = CalcVipAreAve(playerlvl, imagelvl);
            imageInfo.EnergyMaxCoefficient = imageInfo.HpMaxCoefficient;
        }

        private bool PlayTollgateAnim()
        {
            // Always returns true, so TickExpedition sets IsPlayAnim the first time its timing
            // conditions hold.
            return true;
        }

        /// <summary>
        /// Picks the lowest config score that is above FightingScore and below 10000, then uses
        /// that score as the config id. Example: with scores 5000 and 8000 and a fighting score of
        /// 6000, the id is 8000. If no score qualifies, the id stays 10000.
        /// </summary>
        internal void UpAttributeByFightingScore(NpcInfo npcInfo, int FightingScore)
        {
            if (npcInfo == null)
            {
                return;
            }

            // The NPC's runtime id is what gets matched against the config's m_LinkId entries.
            int unitid = npcInfo.GetId();

            // attrid stays -1 unless a matching entry is found, and in that case no attribute is
            // applied. mixScore starts at 10000, which is the cap for any score that can be
            // chosen.
            int attrid = -1;
            int mixScore = 10000;
            foreach (var item in ExpeditionMonsterConfigProvider.Instance.ExpeditionMonsterConfigMgr.GetData())
            {
                ExpeditionMonsterConfig data = item.Value as ExpeditionMonsterConfig;
                if (data != null)
                {
                    int needScore = data.m_FightingScore;
                    if (needScore < mixScore && needScore > FightingScore)
                    {
                        mixScore = needScore;
                    }
                }
            }

            // The chosen score is used directly as the id of the ExpeditionMonsterConfig to read.
            if (mixScore > 0)
            {
                ExpeditionMonsterConfig config = ExpeditionMonsterConfigProvider.Instance.ExpeditionMonsterConfigMgr.GetDataById(mixScore);
                if (config != null)
                {
                    // m_LinkId and m_AttributeId are parallel lists. The first entry that matches
                    // the unit gives the attribute id.
                    if (config.m_LinkId != null && config.m_AttributeId != null)
                    {
                        int count = config.m_LinkId.Count;
                        for (int i = 0; i < count; ++i)
                        {
                            if (config.m_LinkId[i] == unitid)
                            {
                                attrid = config.m_AttributeId[i];
                                break;
                            }
                        }
                    }
                }
            }

            // Without a match, the NPC keeps its current properties.
            if (attrid > 0)
            {
                UpAttribute(npcInfo, attrid);
            }
        }

        // 远征用这个更新属性
        private void UpAttribute(NpcInfo npcInfo, int attrid)
        {
            // A null NPC, or an attribute id of zero or below, changes nothing.
            if (npcInfo == null || attrid <= 0)
            {
                return;
            }

            // The attribute config is looked up by attrid. A missing config, or a missing
            // m_AttrData, leaves the NPC unchanged.
            ExpeditionMonsterAttrConfig config = ExpeditionMonsterAttrConfigProvider.Instance.GetExpeditionMonsterAttrConfig(attrid);
            if (config != null && config.m_AttrData != null)
            {
                // Max hp, max energy, attack and both defences get relative additions. Each is
                // computed from m_AttrData at the NPC's current level and cast to int, so SetLevel
                // has to run before this.
                npcInfo.GetBaseProperty().SetHpMax(Operate_Type.OT_Relative, (int)(config.m_AttrData.GetAddHpMax(0, npcInfo.GetLevel())));
                npcInfo.GetBaseProperty().SetEnergyMax(Operate_Type.OT_Relative, (int)(config.m_AttrData.GetAddEpMax(0, npcInfo.GetLevel())));
                npcInfo.GetBaseProperty().SetAttackBase(Operate_Type.OT_Relative, (int)(config.m_AttrData.GetAddAd(0, npcInfo.GetLevel())));
                npcInfo.GetBaseProperty().SetADefenceBase(Operate_Type.OT_Relative, (int)(config.m_AttrData.GetAddADp(0, npcInfo.GetLevel())));
                npcInfo.GetBaseProperty().SetMDefenceBase(Operate_Type.OT_Relative, (int)(config.m_AttrData.GetAddMDp(0, npcInfo.GetLevel())));

                npcInfo.SetHp(Operate_Type.OT_Absolute, (int)(config.m_AttrData.GetAddHpMax(0, npcInfo.GetLevel())));
                npcInfo.SetEnergy(Operate_Type.OT_Absolute, (int)(config.m_AttrData.GetAddEpMax(0, npcInfo.GetLevel())));
            }
        }

        ///////////////////////////////////////////////
        ////////////事件分离处理开始///////////

        // 普通战斗的事件响应函数：战场加载结束
        void OnNormalSceneLoaded(int ID)
        {
            // 1表示是从副本中加载完毕
            if (1 == ID)
            {
                // An ID of 1 sets IsLogining and passes true to hsR3oIphXB. Any other ID builds
                // the master from lobby data instead.
                LobbyNetwork.LobbyNetworkSystem.Instance.IsLogining = true;
                TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().hsR3oIphXB(true);
            }
            else
            {
                CreateCurrentMasterFromLobby();
            }
        }
        // 远征战斗的事件响应函数：战场加载结束
        void OnExpeditionSceneLoaded(int ID)
        {
            // IsLogining is cleared and hsR3oIphXB gets false before the scene change is queued.
            LobbyNetwork.LobbyNetworkSystem.Instance.IsLogining = false;
            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().hsR3oIphXB(false);
            // Records the local load time in milliseconds.
            wtPu2JEKDf = TimeUtility.GetLocalMilliseconds();
            //每次进远征都强制所有玩家飞回同一点
            this.QueueAction<int, bool, bool>(ChangeScene, LobbyClient.Instance.CurrentRole.CitySceneId, true);
        }
        // 远征战斗的事件响应函数：战场加载结束
        void OnExpeditionSceneLoadedEx(int ID)
        {
            LobbyNetwork.LobbyNetworkSystem.Instance.IsLogining = false;
            // Differs from OnExpeditionSceneLoaded only in passing true to the second toggle.
            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().hsR3oIphXB(true);
            // Stores the same load time that OnExpeditionSceneLoaded stores.
            wtPu2JEKDf = TimeUtility.GetLocalMilliseconds();
            // The scene change is queued rather than run here, with the role's CitySceneId and
            // true.
            this.QueueAction<int, bool, bool>(ChangeScene, LobbyClient.Instance.CurrentRole.CitySceneId, true);
        }
        // 远征k级战斗的事件响应函数：战场加载结束
        void OnExpeditionKLevelSceneLoaded(int ID)
        {
            // Follows the same steps as OnExpeditionSceneLoaded, including the false passed to
            // hsR3oIphXB.
            LobbyNetwork.LobbyNetworkSystem.Instance.IsLogining = false;
            TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().hsR3oIphXB(false);
            wtPu2JEKDf = TimeUtility.GetLocalMilliseconds();
            this.QueueAction<int, bool, bool>(ChangeScene, LobbyClient.Instance.CurrentRole.CitySceneId, true);
        }

        // 因为逻辑层不想把批处理代码维护，所以这里做了一步转换
        private static void OnLogicEvent(int id, string eventName, object[] o)
        {
            // The event id is dropped, and only the name and the arguments are passed on to
            // PutMessageNoticeDict.
            Instance.PutMessageNoticeDict(eventName, o);
        }

        /// <summary>
        /// A plain holder of three int fields, two DateTime fields, two long fields and one string
        /// field, with no methods or logic.
        /// </summary>
        private class Wr8suTsGfUsHV8RWp4C
        {
            public int DGFIfZbSUqA;
            public int jNhIf8mPf4N;
            public DateTime Sw4IfV5hrUb;
            public DateTime k81IfT9Rv5t;
            public long NSEIf7BP8RX;
            public string mr2IflnB8ro;
            public int MIBIfv4ylT5;
            public long q80If3gYY1N;
        }
    }
}
