/*
 * Controls a ranged NPC that keeps its distance from its target, through a tick-based state
 * machine. Chase and attack are handled here and the other registered states go to shared
 * AiLogicUtility helpers. ChaseProcess closes in through the same wait, walk and run phases before
 * drawing random actions. Once the target is within 3 units it resets the action state and
 * switches to state 5. AttackProcess moves the NPC away from a target within 6 units; when the
 * target is farther, or after EscapeTime passes 5000, it switches to state 3. Both handlers share
 * the AiData_Npc_Bluelf from GetData, so timers carry across handlers and ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MitaTec;
using ScriptRuntime;

namespace rQsV454z5f75cJtpAV4 {
    class W7wApB4SPFLCWu9HXxW : AbstractNpcStateLogic {
        /// <summary>
        /// Registers one more state than a plain chaser: ATTACK, mapped to AttackProcess.
        /// </summary>
        protected override void OnInitStateHandlers() {
            if (true) {
                int key = (int)AiState.IDLE;
                NpcAiStateHandler aiStateHandler_Npc_Default = new NpcAiStateHandler(IdleProcess);
                SetStateHandler(key, aiStateHandler_Npc_Default);
            }
            if (true) {
                int key = (int)AiState.CHASE;
                NpcAiStateHandler aiStateHandler_Npc_Default = new NpcAiStateHandler(ChaseProcess);
                SetStateHandler(key, aiStateHandler_Npc_Default);
            }
            {
                int key = (int)AiState.PATROL;
                NpcAiStateHandler aiStateHandler = new NpcAiStateHandler(PatrolProcess);
                SetStateHandler(key, aiStateHandler);
            }
            {
                int key = (int)AiState.ATTACK;
                NpcAiStateHandler aiStateHandler = new NpcAiStateHandler(AttackProcess);
                SetStateHandler(key, aiStateHandler);
            }
            {
                int key = (int)AiState.CMD_MOVE;
                NpcAiStateHandler aiStateHandler = new NpcAiStateHandler(Cmd_MoveProcess);
                SetStateHandler(key, aiStateHandler);
            }
            {
                int key = (int)AiState.CMD_PURSUIT;
                NpcAiStateHandler aiStateHandler = new NpcAiStateHandler(Cmd_PursuitProcess);
                SetStateHandler(key, aiStateHandler);
            }
            {
                int key = (int)AiState.CMD_PATROL;
                NpcAiStateHandler aiStateHandler = new NpcAiStateHandler(Cmd_PatrolProcess);
                SetStateHandler(key, aiStateHandler);
            }
        }

        private void IdleProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.CommonIdleHandler(npc, cmdDispatcher, deltaTime, this);
        }
        /// <summary>
        /// Runs each tick in the attack state. EscapeTime grows on every controllable tick whatever
        /// branch runs, and bounds how long the NPC can stay in this state.
        /// </summary>
        void AttackProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            if (!CanAiControl(npc)) {
                npc.GetMovementStateInfo().IsMoving = false;
                return;
            }
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            AiData_Npc_Bluelf data = GetData(npc);
            if (data == null) {
                return;
            }
            data.EscapeTime += deltaTime;
            // Losing the target stops the NPC and switches to state 1. The EscapeTime check below
            // still runs on the same tick.
            CharacterInfo tgt = AiLogicUtility.GetLivingCharacterInfoHelper(npc, aiStateInfo.Target);
            //目标丢失,则回到等待状态,否则追击目标
            if (tgt == null) {
                npc.GetMovementStateInfo().IsMoving = false;
                NotifyNpcMove(npc);
                aiStateInfo.Time = 0;
                ChangeToState(npc, 1);
            }
            else {
                Vector3 targetPos = tgt.GetMovementStateInfo().GetPosition3D();
                Vector3 currentPos = npc.GetMovementStateInfo().GetPosition3D();
                float dt_tgt = Geometry.DistanceSquare(currentPos, targetPos);
                // 36 is 6 squared, so only a target closer than 6 units makes the NPC flee.
                if (dt_tgt < 36) {
                    Vector3 escapePos = Vector3.Zero;
                    // The helper fills escapePos by reference and is passed 3.0f. On success the
                    // path to escapePos is rebuilt at most once per 100 of accumulated
                    // aiStateInfo.Time.
                    if (true == AiLogicUtility.GetEscapeTargetPos(npc, tgt, 3.0f, ref escapePos)) {
                        aiStateInfo.Time += deltaTime;
                        if (aiStateInfo.Time > 100) {
                            NotifyNpcRun(npc);
                            aiStateInfo.Time = 0;
                            AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, escapePos, 100, true, this);
                        }
                    }
                    else {
                        // When no escape point is found the tick only logs and the NPC keeps
                        // whatever movement it had.
                        LogSystem.Info("Can Not Find Escape Pos");
                    }
                }
                else {
                    // The cast result is not checked, and skillId may be -1 when no skill range
                    // fits. Either way the NPC stops, clears both timers and switches to state 3.
                    int skillId = GetSkillId(npc, (float)Math.Sqrt(dt_tgt));
                    //技能施放
                    TryCastSkill(npc, skillId, tgt, true);
                    npc.GetMovementStateInfo().IsMoving = false;
                    NotifyNpcMove(npc);
                    aiStateInfo.Time = 0;
                    data.EscapeTime = 0;
                    ChangeToState(npc, 3);
                }
            }
            //避免长时间无法进入状态
            if (data.EscapeTime > 5000) {
                data.EscapeTime = 0;
                npc.GetMovementStateInfo().IsMoving = false;
                NotifyNpcMove(npc);
                aiStateInfo.Time = 0;
                ChangeToState(npc, 3);
            }
        }

        /// <summary>
        /// Chase ticks pass through the same ordered phases, and each early return holds back the
        /// later ones until its timer has passed.
        /// </summary>
        void ChaseProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            // Without AI control only the moving flag is cleared and no timer advances.
            if (!CanAiControl(npc)) {
                npc.GetMovementStateInfo().IsMoving = false;
                return;
            }
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            AiData_Npc_Bluelf data = GetData(npc);
            if (data == null) {
                return;
            }
            // A null target stops the NPC, broadcasts it, resets the repath timer and switches to
            // state 1.
            CharacterInfo tgt = AiLogicUtility.GetLivingCharacterInfoHelper(npc, aiStateInfo.Target);
            //目标丢失,则回到等待状态,否则追击目标
            if (tgt == null) {
                npc.GetMovementStateInfo().IsMoving = false;
                NotifyNpcMove(npc);
                aiStateInfo.Time = 0;
                ChangeToState(npc, 1);
                return;
            }
            CharacterProperty propertyStateInfo = npc.GetActualProperty();
            float attackRange = propertyStateInfo.AttackRange;
            float gohomeRange = npc.GohomeRange;
            Vector3 targetPos = tgt.GetMovementStateInfo().GetPosition3D();
            Vector3 currentPos = npc.GetMovementStateInfo().GetPosition3D();
            // Squared distance: the thresholds 64 and 9 below mean 8 and 3 units.
            float dt_tgt = Geometry.DistanceSquare(currentPos, targetPos);
            float dt_home = Geometry.DistanceSquare(currentPos, aiStateInfo.HomePos);
            // HasMeetEnemy latches, so the meet-enemy notification goes out only once in this
            // phase.
            if (data.WaitTime <= 1000)//等待时光
            {
                if (!data.HasMeetEnemy) {
                    NotifyNpcMeetEnemy(npc, Animation_Type.AT_Attack);
                    data.HasMeetEnemy = true;
                }
                //不停的看敌人
                TrySeeTarget(npc, tgt);
                data.WaitTime += deltaTime;
                return;
            }
            // Walk phase: pathing is throttled by aiStateInfo.Time, so with deltaTime 40 the path
            // is rebuilt on every third tick.
            if (data.MeetEnemyWalkTime < 1500) {
                data.MeetEnemyWalkTime += deltaTime;
                NotifyNpcWalk(npc);
                aiStateInfo.Time += deltaTime;
                if (aiStateInfo.Time > 100) {
                    aiStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                }
                return;
            }
            // Run notifications go out only on the ticks that rebuild the path. An action already
            // in progress skips this branch even beyond 8 units.
            if (dt_tgt > 64 && data.CurAiAction == 0) {
                aiStateInfo.Time += deltaTime;
                if (aiStateInfo.Time > 100) {
                    NotifyNpcRun(npc);
                    aiStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                }
            }
            else if (dt_tgt > 9) {
                // CurAiAction 0 means no action is in progress. A new one is drawn after the NPC
                // stops.
                if (data.CurAiAction == 0) {
                    npc.GetMovementStateInfo().IsMoving = false;
                    NotifyNpcMove(npc);
                    data.CurAiAction = (int)GetRandomAction();
                }
                switch (data.CurAiAction) {
                    case (int)AiAction.SKILL://技能
                        // The real distance, e.g. 4 for dt_tgt 16, is matched against skill
                        // ranges.
                        int skill_1 = GetSkillId(npc, (float)Math.Sqrt(dt_tgt));
                        //技能释放
                        if (-1 == skill_1) {
                            aiStateInfo.Time += deltaTime;
                            if (aiStateInfo.Time > 100) {
                                aiStateInfo.Time = 0;
                                NotifyNpcRun(npc);
                                AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                            }
                        }
                        else {
                            //技能施放
                            npc.GetMovementStateInfo().IsMoving = false;
                            NotifyNpcMove(npc);
                            // Only a successful cast clears the action, so failures are retried
                            // every tick.
                            if (TryCastSkill(npc, skill_1, tgt, true)) {
                                data.CurAiAction = 0;
                            }
                        }
                        break;
                    // STAND and WALK last until their timer passes 2000 here.
                    case (int)AiAction.STAND://站立
                        data.ChaseStandTime += deltaTime;
                        TrySeeTarget(npc, tgt);
                        if (data.ChaseStandTime > 2000) {
                            data.ChaseStandTime = 0;
                            data.CurAiAction = 0;
                        }
                        break;
                    // Taunt keeps the NPC still with IsTaunt set until TauntTime passes 3000.
                    case (int)AiAction.TAUNT://嘲讯
                        npc.GetMovementStateInfo().IsMoving = false;
                        NotifyNpcMove(npc);
                        npc.IsTaunt = true;
                        data.TauntTime += deltaTime;
                        TrySeeTarget(npc, tgt);
                        if (data.TauntTime > 3000) {
                            npc.IsTaunt = false;
                            data.TauntTime = 0;
                            data.CurAiAction = 0;
                        }
                        break;
                    case (int)AiAction.WALK://行走
                        data.ChaseWalkTime += deltaTime;
                        aiStateInfo.Time += deltaTime;
                        if (aiStateInfo.Time > 100) {
                            aiStateInfo.Time = 0;
                            NotifyNpcWalk(npc);
                            AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                        }
                        if (data.ChaseWalkTime > 2000) {
                            data.ChaseWalkTime = 0;
                            data.CurAiAction = 0;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Within 3 units any action in progress is abandoned. Every action timer and the taunt
            // flag are reset so the next chase starts fresh, then the NPC switches to state 5.
            if (dt_tgt < 9) {
                npc.GetMovementStateInfo().IsMoving = false;
                data.ChaseStandTime = 0;
                data.ChaseWalkTime = 0;
                data.TauntTime = 0;
                npc.IsTaunt = false;
                data.CurAiAction = 0;
                NotifyNpcMove(npc);
                aiStateInfo.Time = 0;
                ChangeToState(npc, 5);
            }
        }
        /// <summary>
        /// A draw up to 10 gives TAUNT, 11 to 80 SKILL, and anything higher STAND.
        /// </summary>
        AiAction GetRandomAction() {
            int num = Helper.Random.Next(100);
            if (num < 0) {
                return AiAction.WALK;
            }
            else if (num <= 10) {
                return AiAction.TAUNT;
            }
            else if (num <= 80) {
                return AiAction.SKILL;
            }
            else {
                return AiAction.STAND;
            }
        }

        /// <summary>
        /// Returns a random skill whose range strictly contains distance, or -1 when none does or
        /// the skill list is empty.
        /// </summary>
        int GetSkillId(NpcInfo npc, float distance) {
            List<SkillInfo> skills = npc.GetSkillStateInfo().GetAllSkill();
            List<int> listSkill = new List<int>();
            for (int i = 0; i < skills.Count; i++) {
                if (skills[i].ConfigData.SkillRangeMin < distance && skills[i].ConfigData.SkillRangeMax > distance) {
                    listSkill.Add(skills[i].SkillId);
                }
            }
            if (listSkill.Count > 0) {
                return listSkill[Helper.Random.Next(listSkill.Count)];
            }
            return -1;
        }

        /// <summary>
        /// Patrol and the three command states are handled wholly by the shared helpers.
        /// </summary>
        void PatrolProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.CommonPatrolHandler(npc, cmdDispatcher, deltaTime, this);
        }
        void Cmd_MoveProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.DoMoveCommandState(npc, cmdDispatcher, deltaTime, this);
        }
        void Cmd_PursuitProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.DoPursuitCommandState(npc, cmdDispatcher, deltaTime, this);
        }
        void Cmd_PatrolProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.DoPatrolCommandState(npc, cmdDispatcher, deltaTime, this);
        }

        /// <summary>
        /// Lazily attaches the data object to the NPC. Chase and attack both read it, so their
        /// counters persist across state changes.
        /// </summary>
        AiData_Npc_Bluelf GetData(NpcInfo npc) {
            AiData_Npc_Bluelf data = npc.GetAiStateInfo().AiDatas.GetData<AiData_Npc_Bluelf>();
            if (data == null) {
                data = new AiData_Npc_Bluelf();
                npc.GetAiStateInfo().AiDatas.AddData(data);
            }
            return data;
        }
    }
}
