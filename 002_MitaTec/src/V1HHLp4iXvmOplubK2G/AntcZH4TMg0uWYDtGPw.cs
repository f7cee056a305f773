/*
 * Drives one NPC's combat behaviour as a tick-based state machine. Chase is handled here and the
 * other registered states go to shared AiLogicUtility helpers. ChaseProcess runs each tick with
 * deltaTime and keeps its timers and current action in an AiData_Npc_Bluelf that GetData attaches
 * to the NPC, so progress survives between ticks. Chasing goes through fixed phases: watch the
 * target until WaitTime passes 1000, walk toward it until MeetEnemyWalkTime reaches 1500, run
 * while farther than 8 units, then carry out a randomly drawn action. GetRandomAction weights the
 * draw and GetSkillId picks a skill whose range fits the current distance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MitaTec;
using ScriptRuntime;

namespace V1HHLp4iXvmOplubK2G {
    class AntcZH4TMg0uWYDtGPw : AbstractNpcStateLogic {
        /// <summary>
        /// Binds each AiState value, cast to int, to its handler with SetStateHandler. The if
        /// (true) and bare blocks only give each repeated local name its own scope.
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
        /// Each early return stops the later phases from running until the earlier phase's timer
        /// has passed.
        /// </summary>
        void ChaseProcess(NpcInfo npc, AiCommandDispatcher cmdDispatcher, long deltaTime) {
            // While the AI may not steer the NPC, only the moving flag is cleared and no timer
            // advances.
            if (!CanAiControl(npc)) {
                npc.GetMovementStateInfo().IsMoving = false;
                return;
            }
            NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
            AiData_Npc_Bluelf data = GetData(npc);
            if (data == null) {
                return;
            }
            // A null result ends the chase: the NPC stops, broadcasts the stop, clears the repath
            // timer and switches to state 1.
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
            // Distances stay squared, so the thresholds below are squares too: 64 means 8 units.
            float dt_tgt = Geometry.DistanceSquare(currentPos, targetPos);
            float dt_home = Geometry.DistanceSquare(currentPos, aiStateInfo.HomePos);
            // HasMeetEnemy latches, so the meet-enemy notification goes out only on the first tick
            // of this phase.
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
            // aiStateInfo.Time throttles pathing. With deltaTime 40 it reads 40, 80 and then 120,
            // so the path is rebuilt on every third tick and the counter goes back to 0.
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
            // Distance forces a run only when no action is in progress. An action already chosen
            // continues even if the target moves beyond 8 units. The taunt flag is cleared so a
            // running NPC never keeps it.
            if (dt_tgt > 64 && data.CurAiAction == 0) {
                npc.IsTaunt = false;
                NotifyNpcRun(npc);
                aiStateInfo.Time += deltaTime;
                if (aiStateInfo.Time > 100) {
                    aiStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                }
                return;
            }
            else {
                // CurAiAction 0 means no action. A new one is drawn after the NPC stops, and each
                // case below sets it back to 0 when it finishes.
                if (data.CurAiAction == 0) {
                    npc.GetMovementStateInfo().IsMoving = false;
                    NotifyNpcMove(npc);
                    data.CurAiAction = (int)GetRandomAction();
                }
                switch (data.CurAiAction) {
                    case (int)AiAction.SKILL://技能
                        // Skill ranges are compared to the real distance, e.g. dt_tgt 25 gives 5.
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
                            // The action is cleared only on a successful cast, so a failed cast is
                            // tried again on later ticks.
                            if (TryCastSkill(npc, skill_1, tgt, true)) {
                                data.CurAiAction = 0;
                            }
                        }
                        break;
                    case (int)AiAction.STAND://站立
                        data.ChaseStandTime += deltaTime;
                        TrySeeTarget(npc, tgt);
                        if (data.ChaseStandTime > 1000) {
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
                    // The path keeps being rebuilt through the walk, which ends once ChaseWalkTime
                    // passes 1000.
                    case (int)AiAction.WALK://行走
                        data.ChaseWalkTime += deltaTime;
                        aiStateInfo.Time += deltaTime;
                        if (aiStateInfo.Time > 100) {
                            aiStateInfo.Time = 0;
                            NotifyNpcWalk(npc);
                            AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
                        }
                        if (data.ChaseWalkTime > 1000) {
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
        /// Collects every skill whose range strictly contains distance and returns one of them at
        /// random. With min 2 and max 5, a distance of 3 qualifies but exactly 2 or 5 does not.
        /// Returns -1 when nothing fits, including when the NPC has no skills.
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
        /// A draw up to 30 gives WALK, 31 to 60 TAUNT, 61 to 90 SKILL, and anything higher STAND.
        /// </summary>
        AiAction GetRandomAction() {
            int num = Helper.Random.Next(100);
            if (num <= 30) {
                return AiAction.WALK;
            }
            else if (num <= 60) {
                return AiAction.TAUNT;
            }
            else if (num <= 90) {
                return AiAction.SKILL;
            }
            else {
                return AiAction.STAND;
            }
        }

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
        /// Fetches the NPC's data object, or creates and attaches one on first use so that later
        /// ticks find the same counters.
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
