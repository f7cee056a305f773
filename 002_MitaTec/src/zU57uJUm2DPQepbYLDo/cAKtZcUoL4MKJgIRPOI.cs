/*
 * Drives one NPC's combat behaviour as a tick-based state machine. Chase is handled here and the
 * other registered states go to shared AiLogicUtility helpers. The PATROL key is bound to
 * GohomeProcess, which runs the common idle handler. ChaseProcess keeps its per-NPC timers and
 * current action in the AiData_Npc_Bluelf from GetData. It watches the target until WaitTime
 * passes 1000 and walks toward it until MeetEnemyWalkTime reaches 1500. After that it runs while
 * the target is farther than 9 units, then repeats randomly weighted actions from GetRandomAction,
 * using GetSkillId for skill picks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MitaTec;
using ScriptRuntime;

namespace zU57uJUm2DPQepbYLDo {
    class cAKtZcUoL4MKJgIRPOI : AbstractNpcStateLogic {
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
            // PATROL is mapped to GohomeProcess, so this NPC's patrol state runs the idle logic.
            if (true) {
                int key = (int)AiState.PATROL;
                NpcAiStateHandler aiStateHandler_Npc_Default = new NpcAiStateHandler(GohomeProcess);
                SetStateHandler(key, aiStateHandler_Npc_Default);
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
        /// Runs once per tick in the chase state. Each early return keeps later phases waiting
        /// until the current phase's timer has passed.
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
            // With no target the NPC stops, broadcasts the stop, clears the repath timer and
            // switches to state 1.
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
            // Squared distance, so the threshold 81 below means 9 units.
            float dt_tgt = Geometry.DistanceSquare(currentPos, targetPos);
            float dt_home = Geometry.DistanceSquare(currentPos, aiStateInfo.HomePos);
            // HasMeetEnemy latches, so the meet-enemy notification is sent once while the NPC
            // stands watching.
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
            // aiStateInfo.Time throttles pathing to once per 100 of accumulated time; with
            // deltaTime 40 the path is rebuilt every third tick.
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
            // Distance forces a run only when no action is in progress. A chosen action keeps
            // going even if the target moves beyond 9 units.
            if (dt_tgt > 81 && data.CurAiAction == 0) {
                aiStateInfo.Time += deltaTime;
                if (aiStateInfo.Time > 100) {
                    aiStateInfo.Time = 0;
                    NotifyNpcRun(npc);
                    AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                }
                return;
            }
            else {
                // CurAiAction 0 means no action is in progress. A new one is drawn after the NPC
                // stops, and each case sets it back to 0 when it finishes.
                if (data.CurAiAction == 0) {
                    npc.GetMovementStateInfo().IsMoving = false;
                    NotifyNpcMove(npc);
                    data.CurAiAction = (int)GetRandomAction();
                }
                switch (data.CurAiAction) {
                    case (int)AiAction.SKILL://技能
                        // The real distance, e.g. 6 for dt_tgt 36, is matched against skill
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
                            // Only a successful cast clears the action, so a failed cast is
                            // retried on later ticks.
                            if (TryCastSkill(npc, skill_1, tgt, true)) {
                                data.CurAiAction = 0;
                            }
                        }
                        break;
                    // STAND and WALK end once their timers pass 1500 here.
                    case (int)AiAction.STAND://站立
                        data.ChaseStandTime += deltaTime;
                        TrySeeTarget(npc, tgt);
                        if (data.ChaseStandTime > 1500) {
                            data.ChaseStandTime = 0;
                            data.CurAiAction = 0;
                        }
                        break;
                    // Taunt holds the NPC still with IsTaunt set until TauntTime passes 3000, then
                    // clears both.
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
                        if (data.ChaseWalkTime > 1500) {
                            data.ChaseWalkTime = 0;
                            data.CurAiAction = 0;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Collects skills whose range strictly contains distance and picks one at random. A skill
        /// with min 2 and max 5 fits distance 3 but not 5. Returns -1 when none fits.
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
        /// A draw up to 20 gives WALK, 21 to 40 TAUNT, 41 to 90 SKILL, and anything higher STAND.
        /// </summary>
        AiAction GetRandomAction() {
            int num = Helper.Random.Next(100);
            if (num <= 20) {
                return AiAction.WALK;
            }
            else if (num <= 40) {
                return AiAction.TAUNT;
            }
            else if (num <= 90) {
                return AiAction.SKILL;
            }
            else {
                return AiAction.STAND;
            }
        }

        /// <summary>
        /// Registered under PATROL, yet it calls the common idle handler.
        /// </summary>
        void GohomeProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            AiLogicUtility.CommonIdleHandler(npc, cmdDispatcher, deltaTime, this);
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
        /// Returns the NPC's data object, creating and attaching it on first use so its counters
        /// persist across ticks.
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
