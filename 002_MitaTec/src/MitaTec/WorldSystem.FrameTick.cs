/*
 * Runs the world's per-frame client logic, mostly one walk over the NPC list in _Tick. That walk
 * ticks skills and recomputes attributes when the level, equipment, legacy or move mode flag is
 * dirty. It also ends the birth state and steps each dead NPC through a death sequence keyed on
 * EmptyBloodTime, DeadTime, DeadAnimTime and ReleaseTime. The walk only collects NPCs to remove;
 * after it, the collected NPCs are torn down through _RemoveUnitEffect,
 * _SendMessageToGfxReleaseNpc and _SeverLogicNpc. Other helpers are throttled by stored
 * local-millisecond stamps, or push camera values to the graphics side as two-value arrays when
 * the combat state flips or is forced. Auto fight and joystick events change the local user's AI
 * state, and in client-run scenes a started skill sends its configured impact to a target here.
 */
using System;
using System.Collections.Generic;
using SyleDor;
using ScriptRuntime;
using GfxModule.Impact;

namespace MitaTec
{
    //世界系统
    public partial class WorldSystem
    {
        /// <summary>
        /// 每帧逻辑处理
        /// </summary>
       
        private void _Tick()
        {
            //每帧tick npc
            List<NpcInfo> needReleaseNpcList = new List<NpcInfo>();
            // The walk only fills these three lists. The NPCs in them are torn down after the loop
            // ends, each list with its own sequence of release calls. All three are locals, so
            // each frame starts with empty lists.
            List<NpcInfo> summonedNpcNeedDestoryList = new List<NpcInfo>();//下了player死亡后需要消失的召唤物
            // NPCs flagged NeedDelete go here and are later severed without the Gfx_DieNpc message
            // that the other two lists send.
            List<NpcInfo> needDeleteNpc = new List<NpcInfo>();
            for (LinkedListNode<NpcInfo> it = this.m_NpcMgr.Npcs.FirstValue; it != null; it = it.Next)
            {
                NpcInfo currentNpc = it.Value;

                // NPCs without a skill controller skip the skill tick; the death-skill branch
                // further down does not make this check.
                if(currentNpc.SkillController != null)
                {
                    currentNpc.SkillController.OnTick();
                }

                // Attributes are recomputed at most once per frame, however many of the four dirty
                // flags are set. All four are then cleared, so later frames skip the recompute
                // until something sets a flag again.
                if (currentNpc.LevelChanged ||
                    currentNpc.GetEquipmentStateInfo().EquipmentChanged ||
                    currentNpc.GetLegacyStateInfo().LegacyChanged ||
                    currentNpc.GetMovementStateInfo().MoveModeChanged)
                {
                    NpcAttrCalculator.Calc(currentNpc);
                    currentNpc.LevelChanged = false;
                    currentNpc.GetEquipmentStateInfo().EquipmentChanged = false;
                    currentNpc.GetLegacyStateInfo().LegacyChanged = false;
                    currentNpc.GetMovementStateInfo().MoveModeChanged = false;
                }

                // With a room server, the client that owns an NPC reports its graphic state and
                // its release; NPCs owned by other clients are not synced from here.
                if (IsRunWithRoomServer())
                {
                    if (currentNpc.IsGfxStateFlagChanged && currentNpc.OwnerId == PlayerSelfId)
                    {
                        // The flag is cleared before the sync, so one change is sent once.
                        currentNpc.IsGfxStateFlagChanged = false;
                        NetworkSystem.Instance.SyncGfxStateFlag(currentNpc);
                    }

                    //检查是否已经记录npc死亡时间，并且需要将npc dgsdata 移除
                    if (currentNpc.IsDead() && currentNpc.DeadTime > 0 && (TimeUtility.GetLocalMilliseconds() - 1000 * currentNpc.DeadAnimTime - currentNpc.DeadTime) > currentNpc.ReleaseTime)
                    {
                        //从dgs上通知npc 移除
                        currentNpc.DeadTime = TimeUtility.GetLocalMilliseconds();
                        // The restamp just above restarts the delay. While the NPC stays dead and
                        // in the list, the dead flag is synced again after each further
                        // 1000*DeadAnimTime + ReleaseTime ms. Only the owning client sends it.
                        if (currentNpc.OwnerId == WorldSystem.Instance.PlayerSelfId)
                        {
                            NetworkSystem.Instance.SyncNpcDeadFlag(currentNpc.GetId());
                        }
                    }
                }

                if (currentNpc.IsBorning && IsNpcBorned(currentNpc))
                {
                    // IsBorning is cleared first, so this block runs once per birth, on the first
                    // frame IsNpcBorned reports the birth done.
                    currentNpc.IsBorning = false;

                    //检查如果是包含有SkillControllerAI的生物，在出生状态出生之后，需要打开生物的AI
                    if (currentNpc.NpcType != Npc_Type.NT_SceneObject)
                    {
                        // Scene objects keep their AI off after birth; every other NPC type has
                        // its AI turned on here.
                        currentNpc.SetAIEnable(true);
                    }

                    //移除无敌状态
                    currentNpc.SetStateFlag(Operate_Type.OT_RemoveBit, CharacterState_Type.CST_Invincible);
                }

                // EmptyBloodTime acts as a one-shot latch. It is stamped right after the first
                // dead frame, so the bar reset, death sound and OnNpcDie run only once per death.
                if (currentNpc.IsDead() && currentNpc.EmptyBloodTime <= 0)
                {
                    // The bar reset and the death sound need the view. With no view they are
                    // skipped, but the stamp and OnNpcDie below still run, so the latch still
                    // closes.
                    NpcView gfxNpc = ViewManager.Instance.GetNpcViewByID(currentNpc.GetId());
                    if(gfxNpc != null)
                    {
                        GfxForLogicThread.SendMessage(gfxNpc.GetGfxID(), "Gfx_Set_Bar_State", null);

                        int count = currentNpc.DeadSounds.Count;
                        if(count > 0)
                        {
                            // One entry is picked at random from DeadSounds; count is at least 1
                            // here, so the list is not empty.
                            string sound = currentNpc.DeadSounds[Helper.Random.Next(count)];
                            // The sound plays only for combat NPCs and only when the picked entry
                            // is not null or empty.
                            if(currentNpc.IsCombatNpc() && !string.IsNullOrEmpty(sound))
                            {
                                GfxForLogicThread.PlaySound(gfxNpc.GetGfxID(), sound, currentNpc.GetMovementStateInfo().GetFaceDir());
                            }
                        }
                    }
                    
                    // Stamped after the view work so the latch closes even when the view is
                    // missing.
                    currentNpc.EmptyBloodTime = TimeUtility.GetLocalMilliseconds();
                    OnNpcDie(currentNpc);
                }

                // DeadTime <= 0 means the end of the death has not been recorded yet. This block
                // runs again every frame until one of its branches stamps DeadTime, and the
                // release countdown further down only starts from that stamp.
                if (currentNpc.IsDead() && currentNpc.DeadTime <= 0)
                {
                    //洗劫战场
                    if (IsLootScene() && (Npc_Type.NT_SceneObject == currentNpc.NpcType))
                    {
                        // A dead scene object in a loot scene ends the loot: an object in CampId's
                        // camp broadcasts WE_LootWin, one in any other camp WE_LootLose, and the
                        // loot AI is stopped either way.
                        if (currentNpc.GetCampId() == CampId)
                        {
                            EventRouter.Instance.BroadCastEvent("WE_LootWin", new object[0]);
                        }
                        else
                        {
                            EventRouter.Instance.BroadCastEvent("WE_LootLose", new object[0]);
                        }
                        StopLootAi();
                    }

                    if (currentNpc.DeadSkillId > 0)  //检查Skill类型的死亡方式
                    {
                        // DeadTime is stamped at once, so with a death skill this branch runs only
                        // on the first dead frame. SkillController is used below without a null
                        // check, so an NPC with DeadSkillId > 0 needs a skill controller.
                        currentNpc.DeadTime = TimeUtility.GetLocalMilliseconds();
                        currentNpc.GetSkillStateInfo().RemoveAllImpact();
                        currentNpc.UltraArmor = true;//为了死亡技能的释放，制作为无打扰技能
                        currentNpc.SkillController.ForceStartSkill(currentNpc.DeadSkillId);
                    }
                    else                                                                             //Gfx通知产生死亡记录的检查
                    {
                        // Without a death skill, recording waits for the view. With no view the
                        // NPC stays pending and is checked again on the next frame.
                        NpcView gfxNpc = ViewManager.Instance.GetNpcViewByID(currentNpc.GetId());
                        if (gfxNpc!=null)
                        {
                            ShowObject show = gfxNpc.GetShowObject();
                            // Death is recorded when the show object reports death or when no
                            // impact controls the NPC. While an impact still controls a
                            // living-looking show object, recording waits.
                            if (show.IsDead || (!currentNpc.GetSkillStateInfo().IsImpactControl()))
                            {
                                currentNpc.DeadTime = TimeUtility.GetLocalMilliseconds();                    //记录下此时的gfxnpc死亡时间
                                currentNpc.UltraArmor = false;
                                // A running skill is interrupted before the impacts are cleared.
                                if (currentNpc.GetSkillStateInfo().IsSkillActivated()) //检查是否有技能
                                {
                                    currentNpc.SkillController.ForceInterruptCurSkill();
                                }
                                currentNpc.GetSkillStateInfo().RemoveAllImpact();
                            }
                            else if (!IsRunWithRoomServer())
                            {
                                //在已经有击打动作的情况下才发送死亡，并取消原有击打动作
                                //这样当一个无敌的角色完美格挡远程攻击的时候他才不会有击飞的效果。而原地播击打的效果
                                if (currentNpc.IsHaveGfxStateFlag(GfxCharacterState_Type.Stiffness))
                                {
                                    // Offline only: while the NPC is stiff and still under impact
                                    // control, the dead impact is queued again on every frame
                                    // until the condition above records DeadTime.
                                    _SendDeadImpact(currentNpc);
                                }
                            }
                        }
                    }
                }

                // A positive LifeEndTime marks a limited lifetime. Once the local clock passes it,
                // OnNpcDie runs and the NPC is queued for release, whatever its HP.
                if (currentNpc.LifeEndTime > 0 && TimeUtility.GetLocalMilliseconds() > currentNpc.LifeEndTime)
                {
                    OnNpcDie(currentNpc);
                    needReleaseNpcList.Add(currentNpc);
                }

                if (Npc_Type.NT_Partner == currentNpc.NpcType && !IsPvapScene())
                {
                    // Only the local player's active partner, outside Pvap scenes, mirrors its HP
                    // into the lobby role.
                    if (m_PlayerSelf != null && currentNpc.OwnerId == m_PlayerSelfId && currentNpc.GetId() == m_PlayerSelf.PartnerId)
                    {
                        //更新伙伴hp
                        RoleInfo role = LobbyClient.Instance.CurrentRole;
                        if (null != role)
                        {
                            // Stored as a fraction of HpMax; for example, Hp 300 with HpMax 1200
                            // gives 0.25.
                            role.PartnerStateInfo.ActivePartnerHpPercent = ((float)currentNpc.Hp) / currentNpc.GetActualProperty().HpMax;
                        }

                        //检查玩家伙伴死亡
                        if (currentNpc.Hp <= 0)
                        {
                            ///如果在远征副本中，需要更新伙伴血量
                            if (IsExpeditionScene())
                            {
                                if (null != role)
                                {
                                    // In expedition scenes the role also records the partner's HP
                                    // through its link id.
                                    role.UpdateExpeditionPartnerHp(currentNpc.GetLinkId());
                                }
                            }

                            // Clearing PartnerId stops this block for that partner on later
                            // frames, since its id no longer matches.
                            m_PlayerSelf.PartnerId = 0;
                        }
                    }
                }

                if (IsPureClientScene() || IsPveScene())
                {
                    // With IY9WOvqdCU set, story and elite scenes zero the HP of every combat NPC
                    // that is past birth and still alive, on each frame the flag stays set.
                    if (IsStoryScene() || IsELiteScene() )
                    {
                        //如果剧情战场，非出生、非死亡、可战斗的Npc，需要defaultkill
                        if (IY9WOvqdCU)
                        {
                            if (!currentNpc.IsBorning && !currentNpc.IsDead() && currentNpc.IsCombatNpc())
                            {
                                currentNpc.SetHp(Operate_Type.OT_Absolute, 0);
                            }
                        }
                    }

                    // NeedDelete wins over the release countdown: a flagged NPC goes to the delete
                    // list and is not queued for release by this check.
                    if (currentNpc.NeedDelete)
                    {
                        needDeleteNpc.Add(currentNpc);
                    }
                    else if (currentNpc.IsDead() && currentNpc.DeadTime > 0 && (TimeUtility.GetLocalMilliseconds() - 1000 * currentNpc.DeadAnimTime - currentNpc.DeadTime) > currentNpc.ReleaseTime)
                    {
                        // Release waits 1000*DeadAnimTime + ReleaseTime ms after DeadTime. For
                        // example, with DeadTime 10000, DeadAnimTime 2 and ReleaseTime 3000, the
                        // NPC is released once the local clock passes 15000.
                        if (!IsPvapScene())
                        {
                            needReleaseNpcList.Add(currentNpc);
                        }
                        else//对于死亡的玩家触发技能打断
                        {
                            // In Pvap scenes the dead character is kept, and only its current
                            // skill is interrupted, on every frame the countdown condition holds.
                            if (currentNpc.SkillController != null)
                            {
                                currentNpc.SkillController.ForceInterruptCurSkill();
                            }
                        }
                    }
                }

                //死亡角色召唤物的死亡检查
                if (currentNpc.IsDead())
                {
                    // On every frame a summoner is dead, its summons flagged FollowSummonerDead
                    // are queued for removal; a null summon list is skipped.
                    List<NpcInfo> clients = currentNpc.GetSkillStateInfo().GetSummonObject();
                    if (null != clients)
                    {
                        foreach (NpcInfo client in clients)
                        {
                            if (client.FollowSummonerDead)
                            {
                                summonedNpcNeedDestoryList.Add(client);
                            }
                        }
                    }
                }

                // In loot scenes, any NPC that is neither under control nor casting gets a queued
                // pull-to-ground graphics action on each frame.
                if (IsLootScene() && !currentNpc.IsUnderControl() && !currentNpc.GetSkillStateInfo().IsSkillActivated())
                {
                    NpcView gfxNpc = ViewManager.Instance.GetNpcViewByID(currentNpc.GetId());
                    if (gfxNpc != null)
                    {
                        GfxForLogicThread.QueueGfxAction(GfxImpactSystem.Instance.Pull2Ground, gfxNpc.GetGfxID());
                    }
                }
            }

            if (summonedNpcNeedDestoryList.Count > 0)
            {
                // Summons are torn down like timed-out NPCs: linked effects are destroyed,
                // Gfx_DieNpc is sent, and then the logic NPC is severed.
                for (int i = 0; i < summonedNpcNeedDestoryList.Count; i++)
                {
                    NpcInfo client = summonedNpcNeedDestoryList[i];
                    _RemoveUnitEffect(client);
                    _SendMessageToGfxReleaseNpc(client);
                    _SeverLogicNpc(client);
                }
                summonedNpcNeedDestoryList.Clear();
            }

            if (needDeleteNpc.Count > 0)
            {
                // Deleted NPCs lose their linked effect and their logic record but get no
                // Gfx_DieNpc message.
                for (int i = 0; i < needDeleteNpc.Count; i++)
                {
                    NpcInfo currentNpc = needDeleteNpc[i];
                    _RemoveUnitEffect(currentNpc);
                    _SeverLogicNpc(currentNpc);
                }
                needDeleteNpc.Clear();
            }
            if (needReleaseNpcList.Count > 0)
            {
                // Released NPCs go through the same three steps as summons, in the same order.
                for (int i = 0; i < needReleaseNpcList.Count; i++)
                {
                    NpcInfo currentNpc = needReleaseNpcList[i];
                    _RemoveUnitEffect(currentNpc);
                    _SendMessageToGfxReleaseNpc(currentNpc);
                    _SeverLogicNpc(currentNpc);
                }
            }

            NotifyUpdateUI();
        }

        //为单个unit移除Effect
        private void _RemoveUnitEffect(NpcInfo needRemoveNpc)
        {
            // A null NPC is ignored. The one effect view the view manager links to this NPC's id
            // is looked up, and its destroy request goes out as a graphics event.
            if (needRemoveNpc == null)
            {
                return;
            }
            EffectView gfxEffect = ViewManager.Instance.GetEffectViewByLinkedId(needRemoveNpc.GetId());
            if (gfxEffect != null)
            {
                GfxForLogicThread.PublishGfxEvent("Characters", "DestroyLinkedEffect", new object[] { gfxEffect.GetGfxID() });
            }
        }

        /// <summary>
        /// Feeds the current HP and HpMax to the LifeTriggerSuperArmor talent when the character
        /// has one. When UpdateHp returns true, the talent's super armor impact is sent to the
        /// character itself, at its own position and facing.
        /// </summary>
        void UpdateCharacterHp(CharacterInfo chr)
        {
            if (chr == null)
            {
                return;
            }

            LifeTriggerSuperArmor s = chr.TalentManager.GetTalentAttribute(AttributeId.kLifeTriggerSuperArmor) as LifeTriggerSuperArmor;
            if (s != null)
            {
                if (s.UpdateHp(chr.Hp, chr.GetActualProperty().HpMax))
                {
                    ImpactSystem.Instance.SendImpactToCharacter(chr, s.SuperArmorImpact, chr.GetId(), -1, -1, chr.GetMovementStateInfo().GetPosition3D(), chr.GetMovementStateInfo().GetFaceDir());
                }
            }
        }

        /// <summary>
        /// Drives the local player's target direction indicator. In partner scenes and for any
        /// other user it is left unchanged. In PvE or multi-PvE scenes other than loot and secret
        /// areas it depends on the remaining enemies; elsewhere it is hidden.
        /// </summary>
        void SendEnergyTipMessage(UserInfo userInfo)
        {
            if (userInfo == null)
            {
                return;
            }

            if (IsPartnerScene())
            {
                return;
            }

            if (userInfo.GetId() == m_PlayerSelfId)
            {
                //发送能量不足提示
                UserView gfxOperation = ViewManager.Instance.GetUserViewByID(userInfo.GetId());
                if (null != gfxOperation)
                {
                    if (IsPveScene() || IsMultiPveScene())
                    {
                        if (!IsLootScene() && !IsSecretArea())
                        {
                            // Three cases by enemy count: with none, the indicator is shown with
                            // direction 0 and last argument 0. With one to three, it points at the
                            // nearest enemy when that enemy is far away. With four or more, it is
                            // hidden.
                            int enemyCount = GetNpcNumByRelation(m_PlayerSelf, CharacterRelation.RELATION_ENEMY);
                            if (enemyCount <= 0)
                            {
                                gfxOperation.ShowTargetPosDir(true, 0, 0);
                                return;
                            }
                            else if (enemyCount <= 3)
                            {
                                float disSq = 0;
                                NpcInfo nearstEnemyInfo = GetNearstNpcInRelation(m_PlayerSelf, CharacterRelation.RELATION_ENEMY, out disSq);
                                if (nearstEnemyInfo != null)
                                {
                                    // Both sides are squared to avoid a root. With IndicatorDis 5
                                    // the limit is 25, so an enemy at distance 6 (36) gets the
                                    // arrow and one at 4 (16) hides it.
                                    if (disSq > (userInfo.IndicatorDis * userInfo.IndicatorDis))
                                    {
                                        // The direction comes from the vector pointing from the
                                        // user to the enemy.
                                        float dir = Geometry.GetDirFromVector(nearstEnemyInfo.GetMovementStateInfo().GetPosition3D() - userInfo.GetMovementStateInfo().GetPosition3D());
                                        gfxOperation.ShowTargetPosDir(true, dir, 1);
                                    }
                                    else
                                    {
                                        gfxOperation.ShowTargetPosDir(false, 0, 1);
                                    }
                                }
                                else
                                {
                                    gfxOperation.ShowTargetPosDir(false, 0, 1);
                                }
                            }
                            else
                            {
                                gfxOperation.ShowTargetPosDir(false, 0, 1);
                            }
                            // This return keeps the hide call below from overriding the case just
                            // chosen.
                            return;
                        }
                    }
                    // Reached in loot scenes, secret areas and non-PvE scenes, where the indicator
                    // is hidden.
                    gfxOperation.ShowTargetPosDir(false, 0, 1);
                }
            }
        }

        /// <summary>
        /// Scans every NPC for the closest combat NPC with the given relation to user. disSq starts
        /// at 99999, so an NPC is kept only when its squared distance is below that, about 316
        /// units. When none qualifies, the result is null and disSq stays 99999.
        /// </summary>
        NpcInfo GetNearstNpcInRelation(CharacterInfo user, CharacterRelation relation, out float disSq)
        {
            NpcInfo nearstNpcInfo = null;
            float nearstDisSq = 0;
            disSq = 99999.0f;

            Vector3 userPos = user.GetMovementStateInfo().GetPosition3D();

            for (LinkedListNode<NpcInfo> it = NpcManager.Npcs.FirstValue; it != null; it = it.Next)
            {
                NpcInfo npc = it.Value;
                if (npc != null)
                {
                    if (npc.IsCombatNpc() && CharacterInfo.GetRelation(user, npc) == relation)
                    {
                        nearstDisSq = Geometry.DistanceSquare(userPos, npc.GetMovementStateInfo().GetPosition3D());
                        // The strict comparison keeps the first NPC found when two are equally
                        // close.
                        if (disSq > nearstDisSq)
                        {
                            nearstNpcInfo = npc;
                            disSq = nearstDisSq;
                        }
                    }
                }
            }
            return nearstNpcInfo;
        }

        void UpdateAutoFindRoadStuck()
        {
            long cur_time = TimeUtility.GetLocalMilliseconds();
            // The body runs at most once every 5000 ms of local time; the stamp is taken first, so
            // the next run comes 5000 ms later whatever happens below.
            if (cur_time > m_LastStuckCheckTime + 5000)
            {
                m_LastStuckCheckTime = cur_time;

                /// <summary>
                /// 如果玩家在使用技能移动中，不适合进行位置矫正。
                /// </summary>
                if (null != m_PlayerSelf && !m_PlayerSelf.GetMovementStateInfo().IsSkillMoving)
                {
                    Vector3 position = m_PlayerSelf.GetMovementStateInfo().GetPosition3D();
                    Vector3 outPos = Vector3.Zero;
                    // When a walkable point near the player is found more than 3 units away
                    // (squared 9), the player snaps to it and the view's 2D position follows.
                    if (m_PlayerSelf.SpatialSystem.AdjustToNearstWalkablePosition(position, ref outPos, PositionType.kRun))
                    {
                        if (Geometry.DistanceSquare(position, outPos) > 9.0f)
                        {
                            m_PlayerSelf.GetMovementStateInfo().SetPosition(outPos.X, outPos.Y, outPos.Z);
                            NpcView gfxNpc = ViewManager.Instance.GetNpcViewByID(m_PlayerSelf.GetId());
                            if(gfxNpc != null)
                            {
                                GfxForLogicThread.UpdateGameObjectLocalPosition2D(gfxNpc.GetGfxID(), outPos.X, outPos.Z);
                            }
                        }
                    }
                }

                if (IsPveScene())
                {
                    //怪物卡住的情况也增加处理
                    for (LinkedListNode<NpcInfo> it = NpcManager.Npcs.FirstValue; it != null; it = it.Next)
                    {
                        NpcInfo npc = it.Value;
                        if (npc != null && npc.IsCombatNpc() && !npc.IsDead())
                        {
                            Vector3 npcPos = npc.GetMovementStateInfo().GetPosition3D();
                            Vector3 outPos = Vector3.Zero;
                            // A living combat NPC more than 2 units (squared 4) from walkable
                            // ground is moved onto the local player's position when there is one.
                            // Otherwise it is moved to the walkable point found.
                            if (npc.SpatialSystem.AdjustToNearstWalkablePosition(npcPos, ref outPos, PositionType.kRun))
                            {
                                if (Geometry.DistanceSquare(npcPos, outPos) > 4.0f)
                                {
                                    if (null != m_PlayerSelf)
                                    {
                                        outPos = m_PlayerSelf.GetMovementStateInfo().GetPosition3D();
                                    }
                                    npc.GetMovementStateInfo().SetPosition(outPos.X, outPos.Y, outPos.Z);

                                    NpcView gfxNpc = ViewManager.Instance.GetNpcViewByID(npc.GetId());
                                    if(gfxNpc != null)
                                    {
                                        GfxForLogicThread.UpdateGameObjectLocalPosition2D(gfxNpc.GetGfxID(), outPos.X, outPos.Z);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        void UpdateCameraState()
        {
            // The three blocks below run in order. A missing or inactive camera config returns
            // from the whole method and skips the later blocks.
            if (O3uWvcwnAG) return;

            if (null == m_PlayerSelf)
                return;

            //判断战场类型
            if (IsPveScene() || IsPair())
            {
                if (!IsExpeditionScene() && !IsPvapScene())
                {
                    // entity holds the wanted combat state. It enters combat only when the view
                    // allows a switch and a live combat NPC exists. It leaves combat when none
                    // remain and WwBWGRsaCS is set, or when m_ForceUpdateCameraState forces a switch.
                    bool entity = m_IsCameraInCombat;
                    ///主动副本切换
                    if (AbleToSwitchCameraState() && NpcManager.HasCombatNpcAlive())
                    {
                        entity = true;
                    }
                    else if ((!NpcManager.HasCombatNpcAlive()&& WwBWGRsaCS) || m_ForceUpdateCameraState)
                    {
                        entity = false;
                        // WwBWGRsaCS is consumed here, so it must be set again before combat can
                        // end on its own on a later frame.
                        WwBWGRsaCS = false;
                    }

                    // Messages go out only when the wanted state differs from the stored one, or
                    // when forced. The force flag is cleared here, before the config check, so the
                    // block after this one does not act on the same force.
                    if (m_IsCameraInCombat != entity || m_ForceUpdateCameraState)
                    {
                        m_ForceUpdateCameraState = false;
                        m_IsCameraInCombat = entity;

                        CameraConfig cfg = CameraConfigProvider.Instance.GetCameraConfig(m_PlayerSelf.CurFormId);
                        if (cfg == null || cfg.IsActive == false)
                        {
                            return;
                        }

                        // Each message gets two values. For distance and height the second value
                        // is the config's enter or leave battle time; the angle message gets the
                        // distance and height pair.
                        float[] dis = new float[2];
                        float[] height = new float[2];
                        float[] agl = new float[2];
                        if (m_IsCameraInCombat)
                        {
                            // Newbie scenes use their own distance and height when entering
                            // combat.
                            if (IsNewbieScene())
                            {
                                dis[0] = cfg.DisInNewbie;
                                dis[1] = cfg.EnterBattleTime;
                                height[0] = cfg.HeightInNewbie;
                                height[1] = cfg.EnterBattleTime;
                                agl[0] = cfg.DisInNewbie;
                                agl[1] = cfg.HeightInNewbie;
                            }
                            else
                            {
                                dis[0] = cfg.DisInCombat;
                                dis[1] = cfg.EnterBattleTime;
                                height[0] = cfg.HeightInCombat;
                                height[1] = cfg.EnterBattleTime;
                                agl[0] = cfg.DisInCombat;
                                agl[1] = cfg.HeightInCombat;
                            }
                        }
                        else
                        {
                            dis[0] = cfg.DisInIdle;
                            dis[1] = cfg.LeaveBattleTime;
                            height[0] = cfg.HeightInIdle;
                            height[1] = cfg.LeaveBattleTime;
                            agl[0] = cfg.DisInIdle;
                            agl[1] = cfg.HeightInIdle;
                        }

                        GfxForLogicThread.SendMessage("Camera", "SetDisParam", dis);
                        GfxForLogicThread.SendMessage("Camera", "SetHeightParam", height);
                        GfxForLogicThread.SendMessage("Camera", "SetAngleParam", agl);
                    }
                }
            }      
            
            // The force flag can still be set here only when the block above did not run, for
            // example in expedition or Pvap scenes or outside PvE and IsPair. The stored combat
            // flag is flipped rather than computed.
            if (m_ForceUpdateCameraState && !(IsPureClientScene()))
            {
                CameraConfig cfg = CameraConfigProvider.Instance.GetCameraConfig(m_PlayerSelf.CurFormId);
                if (cfg == null || cfg.IsActive == false)
                {
                    return;
                }
                m_IsCameraInCombat = !m_IsCameraInCombat;
                m_ForceUpdateCameraState = false;

                float[] dis = new float[2];
                float[] height = new float[2];
                float[] agl = new float[2];

                // Platform defense and Moba scenes use their own distance and height. Other scenes
                // use the idle pair, with the main city pair for the angle. The second distance
                // and height value is a fixed 10.
                if (IsPlatformDefense())
                {
                    dis[0] = cfg.DisInPlatformDefense;
                    dis[1] = 10;
                    height[0] = cfg.HeightInPlatformDefense;
                    height[1] = 10;
                    agl[0] = cfg.DisInPlatformDefense;
                    agl[1] = cfg.HeightInPlatformDefense;
                }
                else if (IsMoba())
                {
                    dis[0] = cfg.DisInMoba;
                    dis[1] = 10;
                    height[0] = cfg.HeightInMoba;
                    height[1] = 10;
                    agl[0] = cfg.DisInMoba;
                    agl[1] = cfg.HeightInMoba;
                }
                else
                {
                    dis[0] = cfg.DisInIdle;
                    dis[1] = 10;
                    height[0] = cfg.HeightInIdle;
                    height[1] = 10;
                    agl[0] = cfg.DisInMainCity;
                    agl[1] = cfg.HeightInMainCity;
                }

                GfxForLogicThread.SendMessage("Camera", "SetDisParam", dis);
                GfxForLogicThread.SendMessage("Camera", "SetHeightParam", height);
                GfxForLogicThread.SendMessage("Camera", "SetAngleParam", agl);
            }

            if (IsPureClientScene())
            {
                // In pure client scenes the stored flag follows HasCombatNpc. When they differ,
                // the flag flips and main city values are sent, so both states get the same camera
                // values.
                if (NpcManager.HasCombatNpc() != m_IsCameraInCombat)
                {
                    CameraConfig cfg = CameraConfigProvider.Instance.GetCameraConfig(m_PlayerSelf.CurFormId);
                    if (cfg == null || cfg.IsActive == false)
                    {
                        return;
                    }
                    m_IsCameraInCombat = !m_IsCameraInCombat;
                    float[] dis = new float[2];
                    float[] height = new float[2];
                    float[] agl = new float[2];

                    dis[0] = cfg.DisInMainCity;
                    dis[1] = 10;
                    GfxForLogicThread.SendMessage("Camera", "SetDisParam", dis);

                    height[0] = cfg.HeightInMainCity;
                    height[1] = 10;
                    GfxForLogicThread.SendMessage("Camera", "SetHeightParam", height);

                    agl[0] = cfg.DisInMainCity;
                    agl[1] = cfg.HeightInMainCity;
                    GfxForLogicThread.SendMessage("Camera", "SetAngleParam", agl);

                }
            }
        }

        bool AbleToSwitchCameraState()
        {
            // The decision belongs to the local user's view; with no view the answer is false, so
            // the camera cannot enter combat.
            UserView userview = ViewManager.Instance.GetUserViewByID(m_PlayerSelfId);

            if (null != userview)//是否正常
            {
                return userview.UpdateCameraState();
            }
            return false;       
        }

        void UpdatePlayerForceFollow()
        {
            RoleInfo roleinfo = LobbyClient.Instance.CurrentRole;
            UserInfo userinfo = WorldSystem.Instance.GetLocalUserInfo();

            if (roleinfo == null || userinfo == null)
            {
                return;
            }

            // The nudge below only happens when the local user has a current partner whose NPC is
            // not in the NPC manager.
            PartnerInfo viceRole = userinfo.GetCurPartner();

            if (viceRole == null)
            {
                return;
            }

            CharacterInfo initiativeCharater = WorldSystem.Instance.NpcManager.GetNpcInfo(userinfo.PartnerId);

            if (null != initiativeCharater)
            {
                return;
            }

            long temTime = TimeUtility.GetLocalMilliseconds();
            // Throttled to once every 3000 ms: at temTime 10000 the event fires only if the last
            // one was before 7000.
            if (temTime - 3000 > m_LastForceFollowTime)
            {
                m_LastForceFollowTime = temTime;
                // Expedition scenes publish the same AiChangeState event on a different channel
                // name.
                if (IsExpeditionScene() == false)
                {
                    GfxForLogicThread.EventForLogic.Publish("NewAi", "AiChangeState", new object[0]);
                }
                else
                {
                    GfxForLogicThread.EventForLogic.Publish("ForceFollowExpedition", "AiChangeState", new object[0]);
                }
            }
        }

        internal void ResetPlayerIndex()
        {
            UserInfo user = WorldSystem.Instance.GetLocalUserInfo();

            // Advances the local user's PartnerIndex by one; without a local user nothing changes.
            if(user != null)
            {
                user.PartnerIndex += 1;
            }
        }

        void ForceSynchronizeTime()
        {
            // Two deadlines are checked: one against the graphics clock in ms (GfxTime*1000) and
            // one against the local clock. A negative deadline turns its own check off.
            if (IsRunWithRoomServer())
            {
                UserInfo info = GetLocalUserInfo();
                if (info != null && info.NextTimeCounterTime >= 0 && info.NextTimeCounterTime <= (long)((TimeUtility.GfxTime * 1000)))
                {
                    // When either deadline is due, both advance by TimeCounterInterval and one
                    // time counter message goes out, so at most one is sent per call. For example,
                    // with interval 1000 and a graphics deadline of 5000, a graphics clock at 5200
                    // sends once and moves that deadline to 6000.
                    info.NextTimeCounterTime += TimeUtility.TimeCounterInterval;
                    info.NextTimeCounterLogicTime += TimeUtility.TimeCounterInterval;
                    Msg_CR_TimeCounter msg = new Msg_CR_TimeCounter();
                    NetworkSystem.Instance.SendMessage(MessageDefine.Msg_CR_TimeCounter, msg);
                }
                else if (info != null && info.NextTimeCounterLogicTime >= 0 && info.NextTimeCounterLogicTime <= TimeUtility.GetLocalMilliseconds())
                {
                    info.NextTimeCounterTime += TimeUtility.TimeCounterInterval;
                    info.NextTimeCounterLogicTime += TimeUtility.TimeCounterInterval;
                    Msg_CR_TimeCounter msg = new Msg_CR_TimeCounter();
                    NetworkSystem.Instance.SendMessage(MessageDefine.Msg_CR_TimeCounter, msg);
                }
            }
        }

        void UpdateUserForceImpact()
        {            
            // Impacts are ticked on every NPC first, then on every user, once each per call.
            for (LinkedListNode<NpcInfo> it = m_NpcMgr.Npcs.FirstValue; it != null; it = it.Next)
            {
                CharacterInfo chr = it.Value;
                
                ImpactSystem.Instance.Tick(chr);
            }

            for (LinkedListNode<UserInfo> it = m_UserMgr.Users.FirstValue; it != null; it = it.Next)
            {
                CharacterInfo chr = it.Value;

                ImpactSystem.Instance.Tick(chr);
            }
        }

        private void CheckUserVectorCollision()
        {
            UserInfo user = GetLocalUserInfo();
            if (user != null && user.GetMovementStateInfo().IsMoving && user.GetMovementStateInfo().IsMoveMeetObstacle)
            {
                long currTime = TimeUtility.GetLocalMilliseconds();
                // While the local user keeps moving into an obstacle, the obstacle message is sent
                // at most once per 100 ms.
                if (m_LastObstacleStopTime + 100 <= currTime)
                {
                    SendMsgMoveMeetObstacel(true);
                    m_LastObstacleStopTime = TimeUtility.GetLocalMilliseconds();
                }
            }
        }

        void CheckUserNetState()
        {
            // Keeps the number of visible remote users in line with the frame rate; scene 1000
            // returns at once.
            if (GetCurSceneId() == 1000)
            {
                return;
            }

            // Users are loaded while fewer than 5 are known or at 26 fps and up, and trimmed below
            // 24 fps only with more than 5. Between 24 and 26 fps with 5 or more, or at exactly 5
            // below 24 fps, nothing changes.
            if (m_GuidToObjId.Count < 5 || TimeUtility.GfxFps >= 26f)
            {
                if (m_GuidToObjId.Count < m_MaxCityUsers)
                {
                    // At most 5 more are requested per call: with m_MaxCityUsers 20 and 12 known,
                    // 8 is capped to 5.
                    int loadNum = m_MaxCityUsers - m_GuidToObjId.Count;
                    if (loadNum > 5)
                        loadNum = 5;

                    JsonMessageWithGuid loadUser = new JsonMessageWithGuid(JsonMessageID.RequestUsers);
                    JsonMessageUtil.SetString(loadUser.Json, "kSessionGuid", LobbyNetwork.LobbyNetworkSystem.Instance.Guid.ToString());

                    SyleDor.Msg_CL_RequestUsers msg = new SyleDor.Msg_CL_RequestUsers();
                    msg.m_Count = loadNum;
                    // The guids already known are sent along with the count.
                    msg.m_AlreadyExists.AddRange(m_GuidToObjId.Keys);
                    loadUser.ProtoData = msg;

                    Messaging2.MessageRouter.Send(loadUser);
                }
            }
            else if (TimeUtility.GfxFps < 24f && m_GuidToObjId.Count > 5)
            {
                // The count is trimmed toward 5, dropping at most 5 per call. Ids are copied out
                // first because RemoveRemoteObserver changes m_GuidToObjId, which cannot be modified
                // while it is being enumerated.
                int leaveNum = m_GuidToObjId.Count - 5;
                // With 8 known, 3 are dropped; with 14 known, 9 is capped to 5.
                if (leaveNum > 5)
                    leaveNum = 5;

                foreach (var tem in m_GuidToObjId)
                {
                    // The first keys in enumeration order are taken. This relies on m_PendingGuids
                    // starting empty, which the Clear at the end keeps true for the next call.
                    if (m_PendingGuids.Count >= leaveNum)
                        break;
                    m_PendingGuids.Add(tem.Key);
                }

                int removeCount = m_PendingGuids.Count;
                for (int j = 0; j < removeCount; j++)
                {
                    ulong tem_id = m_PendingGuids[j];
                    RemoveRemoteObserver(tem_id);
                }
                m_PendingGuids.Clear();
            }
        }

        void ForceCloseImpact()
        {
            // The impact switch event is published with 1 only while AutoFpsAdjust is on.
            if (GlobalVariables.Instance.AutoFpsAdjust)
            {
               GfxForLogicThread.PublishGfxEvent("ImpactSwitch", "AutoFpsAdjust", new object[] { 1 });
            }
        }

        private void _SeverLogicNpc(NpcInfo npc)
        {
            // Combat NPCs get DeadTime reset to 0 and their current skill interrupted. Then the
            // view is destroyed, and after it the logic record is removed.
            if (npc.IsCombatNpc())
            {
                SetSplittingStateWithFather(npc);
                npc.DeadTime = 0;
                if (npc.SkillController != null)
                {
                    npc.SkillController.ForceInterruptCurSkill();
                }
            }
            ViewManager.Instance.DestroyNpcView(npc.GetId());

            WorldSystem.Instance.RemoveCharacter(npc.GetId());
        }

        //释放unit相应的子物件 例如关闭loopeffect等
        private void _SendMessageToGfxReleaseNpc(NpcInfo npc)
        {
            // The die message carries the NPC's type and goes only to an existing view.
            if (npc != null)
            {
                NpcView npcView = ViewManager.Instance.GetNpcViewByID(npc.GetId());
                if (npcView != null)
                {
                    GfxForLogicThread.SendMessage(npcView.GetGfxID(), "Gfx_DieNpc", npc.NpcType);
                }
            }
        }

        private void _SendDeadImpact(NpcInfo npc)
        {
            // Only combat NPCs with a view get the dead impact, and it is queued to run on the
            // graphics side.
            if (npc == null || !npc.IsCombatNpc())
            {
                return;
            }

            NpcView npcView = ViewManager.Instance.GetNpcViewByID(npc.GetId());
            if (npcView != null)
            {
                //在已经有击打动作的情况下才发送死亡，并取消原有击打动作
                //这样当一个无敌的角色完美格挡远程攻击的时候他才不会有击飞的效果。而原地播击打的效果
                GfxForLogicThread.QueueGfxAction(GfxImpactSystem.Instance.SendDeadImpact, npcView.GetGfxID());

            }

        }

        private void RemoveFollowUnit()
        {
            for (var it = WorldSystem.Instance.NpcManager.Npcs.FirstValue; it != null; it = it.Next)
            {
                var npcInfo = it.Value;

                // Sets HP to 0 on every combat NPC that has finished birth; it releases nothing
                // itself.
                if (npcInfo.IsCombatNpc() && !npcInfo.IsBorning)
                {
                    npcInfo.SetHp(Operate_Type.OT_Absolute, 0);
                }
            }
        }

        // Steps of _Tick and _SeverLogicNpc with no body in the tree; they do nothing.
        private void SetSplittingStateWithFather(NpcInfo npc)
        {
        }

        private void NotifyUpdateUI()
        {
        }

        /// <summary>
        /// The auto fight button and the joystick's start and stop; subscribed once, whatever
        /// number of times Init runs, since the button's press toggles.
        /// </summary>
        private void SubscribeAutoFight()
        {
            // Receipts from an earlier call are unsubscribed and dropped before the three new
            // subscriptions are stored.
            foreach (object receipt in m_AutoFightReceipts)
            {
                GfxForLogicThread.EventForLogic.Unsubscribe(receipt);
            }
            m_AutoFightReceipts.Clear();
            m_AutoFightReceipts.Add(GfxForLogicThread.EventForLogic.Subscribe("ge_auto_fight", "game", new MyAction(OnAutoFight)));
            m_AutoFightReceipts.Add(GfxForLogicThread.EventForLogic.Subscribe("ge_joy_stick_start", "game", new MyAction(OnJoyStickStart)));
            m_AutoFightReceipts.Add(GfxForLogicThread.EventForLogic.Subscribe("ge_joy_stick_stop", "game", new MyAction(OnJoyStickStop)));
        }

        /// <summary>
        /// Holds the receipts of the three handler subscriptions so that SubscribeAutoFight can
        /// undo them on its next call.
        /// </summary>
        private List<object> m_AutoFightReceipts = new List<object>();

        /// <summary>
        /// The auto fight button (ge_auto_fight): the local player's AI logic turns to the user
        /// auto fight, or back to none, which stops it; the button hears the new state.
        /// </summary>
        private void OnAutoFight()
        {
            UserInfo user = GetLocalUserInfo();
            if (null == user)
            {
                return;
            }
            UserAiStateInfo info = user.GetAiStateInfo();
            // Read before Reset so the toggle sees the logic that was in place: any logic other
            // than UserSelf_Autofight turns auto fight on.
            bool autoFight = info.AiLogic != (int)AiStateLogicId.UserSelf_Autofight;
            info.Reset();
            // The scene id is written back after the reset.
            info.SceneId = GetCurSceneId();
            if (autoFight)
            {
                info.AiLogic = (int)AiStateLogicId.UserSelf_Autofight;
            }
            else
            {
                // Turning auto fight off also stops movement and clears the skill controller's
                // cache when there is a controller.
                user.GetMovementStateInfo().IsMoving = false;
                if (null != user.SkillController)
                {
                    user.SkillController.ClearCache();
                }
            }
            LogSystem.Info("WorldSystem.OnAutoFight {0}", autoFight);
            // The new state goes out on the ui channel for the button.
            GfxForLogicThread.PublishGfxEvent("ge_auto_fight_state", "ui", autoFight);
        }

        /// <summary>
        /// While the joystick steers the player, the auto fight leaves it alone.
        /// </summary>
        private void OnJoyStickStart()
        {
            SetJoyStickMoving(true);
        }

        private void OnJoyStickStop()
        {
            SetJoyStickMoving(false);
        }

        private void SetJoyStickMoving(bool moving)
        {
            // Without a local user the flag is not set.
            UserInfo user = GetLocalUserInfo();
            if (null != user)
            {
                user.GetAiStateInfo().IsJoyStickMoving = moving;
            }
        }

        /// <summary>
        /// An npc's AI casts a skill at a target (AbstractNpcStateLogic.OnNpcSkill): the skill
        /// starts on the npc's skill controller, and its impact goes to the target.
        /// </summary>
        private void OnNpcSkill(NpcInfo npc, int skillId, CharacterInfo target)
        {
            // An NPC without a skill controller neither casts nor sends an impact.
            if (null == npc.SkillController)
            {
                return;
            }
            npc.SkillController.ForceStartSkill(skillId);
            SendSkillImpact(npc, skillId, target);
        }

        /// <summary>
        /// A skill started on a user (from the skill bar or the auto fight) hits the nearest enemy
        /// within the skill's range, as an npc's skill hits its target.
        /// </summary>
        private void OnUserSkillStarted(UserInfo user, SkillInfo skill)
        {
            CharacterInfo target = AiLogicUtility.GetNearstTargetHelper(user, CharacterRelation.RELATION_ENEMY);
            // Nothing is sent when there is no enemy, the skill has no config data, or the enemy
            // is beyond SkillRangeMax, for example at 6 units against a range of 5.
            if (null != target && null != skill.ConfigData
                && Geometry.Distance(user.GetMovementStateInfo().GetPosition3D(), target.GetMovementStateInfo().GetPosition3D()) <= skill.ConfigData.SkillRangeMax)
            {
                SendSkillImpact(user, skill.SkillId, target);
            }
        }

        /// <summary>
        /// In the scenes the client runs itself the skill's impact goes to the target here, for
        /// the time the impact's row gives.
        /// </summary>
        private void SendSkillImpact(CharacterInfo sender, int skillId, CharacterInfo target)
        {
            SkillInfo skill = sender.GetSkillStateInfo().GetSkillInfoById(skillId);
            // Only in pure client or PvE scenes, and only when the skill has a positive
            // ImpactToTarget. The duration is -1 when no impact row is found.
            if ((IsPureClientScene() || IsPveScene()) && null != target && null != skill && null != skill.ConfigData && skill.ConfigData.ImpactToTarget > 0)
            {
                ImpactLogicData impact = ImpactLogicDataProvider.Instance.GetImpactLogicData(skill.ConfigData.ImpactToTarget);
                ImpactSystem.Instance.SendImpactToCharacter(sender, skill.ConfigData.ImpactToTarget, target.GetId(), skillId, null != impact ? impact.Duration : -1,
                    sender.GetMovementStateInfo().GetPosition3D(), sender.GetMovementStateInfo().GetFaceDir());
                // Logs the hit together with the target's HP at that moment.
                LogSystem.Info("WorldSystem: skill {0} of {1} at {5} hits {2} (impact {3}), hp {4}", skillId, sender.GetId(), target.GetId(), skill.ConfigData.ImpactToTarget, target.Hp, sender.GetMovementStateInfo().GetPosition3D());
            }
        }
    }
}
