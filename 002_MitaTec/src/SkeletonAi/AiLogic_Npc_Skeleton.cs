/*
 * Runs the combat AI for a skeleton NPC as a small action machine whose state is kept per NPC.
 * After the usual checks, a combat tick pauses for the NPC's MeetEnemyStayTime and then walks
 * toward the target for its MeetEnemyWalkTime. From then on it runs CurAiAction. STAND runs toward
 * a distant target or, when close, rolls a new action with GetAiAction. SKILL, TAUNT, CHASE_STAND
 * and CHASE_WALK each run until they finish or time out and then fall back to STAND. The action,
 * timers and chosen skill live in the AiData_Npc_CommonMelee object that EnsureData keeps in
 * AiDatas, while non-combat states go to AiLogicUtility.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace SkeletonAi
{

    //Skeleton
    class AiLogic_Npc_Skeleton : AbstractNpcStateLogic
    {
        protected override void OnInitStateHandlers()
        {
            this.SetStateHandler(1, new NpcAiStateHandler(IdleHandler));
            this.SetStateHandler(3, new NpcAiStateHandler(CombatHandler));
            this.SetStateHandler(6, new NpcAiStateHandler(PatrolHandler));
            this.SetStateHandler(11, new NpcAiStateHandler(MoveCommandHandler));
            this.SetStateHandler(13, new NpcAiStateHandler(PursuitCommandHandler));
            this.SetStateHandler(12, new NpcAiStateHandler(PatrolCommandHandler));
        }

        private void IdleHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {
            AiLogicUtility.CommonIdleHandler(npcInfo, aiCmddispatcher, deltaTime, this);
        }

        private void CombatHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {
            // When the AI may not control the NPC, movement is stopped locally and the tick ends;
            // no move notification is sent on this path.
            if (!CanAiControl(npcInfo))
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                return;
            }

            NpcAiStateInfo curStateInfo = npcInfo.GetAiStateInfo();

            AiData_Npc_CommonMelee data = EnsureData(npcInfo);
            if (data == null) return;

            CharacterInfo cInfo = AiLogicUtility.GetLivingCharacterInfoHelper(npcInfo, curStateInfo.Target);
            if (cInfo == null)
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);

                curStateInfo.Time = 0;

                this.ChangeToState(npcInfo, 1);
                return;
            }

            int attackDist = (int)npcInfo.GetActualProperty().AttackRange;
            int stopDist = (int)npcInfo.GohomeRange;
            Vector3 enemyPos = cInfo.GetMovementStateInfo().GetPosition3D();
            Vector3 myPos = npcInfo.GetMovementStateInfo().GetPosition3D();
            float disSqr = Geometry.DistanceSquare(myPos, enemyPos);
            float dis2Home = Geometry.DistanceSquare(myPos, curStateInfo.HomePos);

            // The entry pause is set per NPC. WaitTime grows until it exceeds MeetEnemyStayTime;
            // meanwhile the meet-enemy notice goes out once and the skeleton faces the target.
            if (data.WaitTime <= npcInfo.MeetEnemyStayTime)
            {
                if (!data.HasMeetEnemy)
                {
                    base.NotifyNpcMeetEnemy(npcInfo, Animation_Type.AT_Attack);
                    data.HasMeetEnemy = true;
                }

                this.TrySeeTarget(npcInfo, cInfo);
                data.WaitTime += deltaTime;
                return;
            }

            //移动
            if (data.MeetEnemyWalkTime < npcInfo.MeetEnemyWalkTime)
            {
                // Walk phase after the pause: the skeleton walks toward the target, re-pathing
                // each time the state timer passes 100, until the accumulated walk time reaches
                // the NPC's MeetEnemyWalkTime.
                data.MeetEnemyWalkTime += deltaTime;
                NotifyNpcWalk(npcInfo);

                curStateInfo.Time += deltaTime;
                if (curStateInfo.Time > 100)
                {
                    curStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                }
                return;
            }

            // In STAND, beyond distance 8 (disSqr 64) the skeleton runs toward the target and
            // drops any taunt flag. On ticks where the path timer has not yet passed 100 it falls
            // through to the switch, where STAND has no case.
            if (disSqr > 64 && data.CurAiAction == (int)AiAction.STAND)
            {
                npcInfo.IsTaunt = false;
                NotifyNpcRun(npcInfo);

                curStateInfo.Time += deltaTime;
                if (curStateInfo.Time > 100)
                {
                    curStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                    return;
                }
            }
            else if (data.CurAiAction == (int)AiAction.STAND)
            {
                // Close enough in STAND: the skeleton stops and rolls its next action.
                npcInfo.GetMovementStateInfo().IsMoving = false;
                NotifyNpcMove(npcInfo);
                // GetAiAction can return WALK, which the case below sends straight back to
                // STAND.
                data.CurAiAction = (int)GetAiAction();
            }

            switch (data.CurAiAction)
            {
                case (int)AiAction.SKILL:
                    {

                        // A skill is chosen only when none is pending (SkillToCast is 0 or less),
                        // and the choice is kept across ticks until it is cast.
                        if (0 >= data.SkillToCast)
                        {
                            data.SkillToCast = PickSkillBasedOnRange(npcInfo, (float)(Math.Sqrt(disSqr)));
                        }

                        // If the chosen skill can be cast, the skeleton stops and tries it. On
                        // success the action returns to STAND and SkillToCast resets to -1, so the
                        // next SKILL action picks afresh. If the try fails, the action and skill
                        // stay for the next tick.
                        if (0 < data.SkillToCast && AiLogicUtility.CanCastSkill(npcInfo, data.SkillToCast, cInfo))
                        {
                            npcInfo.GetMovementStateInfo().IsMoving = false;//stop moving
                            NotifyNpcMove(npcInfo);

                            if (TryCastSkill(npcInfo, data.SkillToCast, cInfo))//try skill first
                            {

                                data.CurAiAction = (int)AiAction.STAND;
                                data.SkillToCast = -1;
                                return;//casting skill
                            }
                        }
                        else//cannot cast, run toward target so that we can cast skill
                        {
                            // When no skill was found (-1) or it cannot be cast yet, the skeleton
                            // runs toward the target, re-pathing each time the timer passes 100.
                            curStateInfo.Time += deltaTime;
                            if (curStateInfo.Time > 100)
                            {
                                curStateInfo.Time = 0;
                                NotifyNpcRun(npcInfo);
                                AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                                return;
                            }
                        }

                    }
                    break;
                case (int)AiAction.CHASE_STAND:
                    {
                        // Faces the target without requesting a path; after more than 1000 of
                        // accumulated time the action returns to STAND.
                        data.ChaseStandTime += deltaTime;
                        this.TrySeeTarget(npcInfo, cInfo);
                        if (data.ChaseStandTime > 1000)
                        {
                            data.ChaseStandTime = 0;
                            data.CurAiAction = (int)AiAction.STAND;
                        }
                    }
                    break;
                case (int)AiAction.TAUNT:
                    {
                        // Taunt: the skeleton stops, sets IsTaunt and faces the target. After more
                        // than 3000 the flag clears and the action returns to STAND.
                        npcInfo.GetMovementStateInfo().IsMoving = false;
                        NotifyNpcMove(npcInfo);

                        npcInfo.IsTaunt = true;
                        data.TauntTime += deltaTime;
                        this.TrySeeTarget(npcInfo, cInfo);
                        if (data.TauntTime > 3000)
                        {
                            npcInfo.IsTaunt = false;
                            data.TauntTime = 0;
                            data.CurAiAction = (int)AiAction.STAND;
                        }
                    }
                    break;
                case (int)AiAction.CHASE_WALK:
                    {
                        // Walks toward the target, re-pathing when the timer passes 100, for more
                        // than 1000 of accumulated time, then returns to STAND.
                        data.ChaseWalkTime += deltaTime;
                        curStateInfo.Time += deltaTime;
                        if (curStateInfo.Time > 100)
                        {
                            curStateInfo.Time = 0;
                            NotifyNpcWalk(npcInfo);
                            AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                        }

                        if (data.ChaseWalkTime > 1000)
                        {
                            data.ChaseWalkTime = 0;
                            data.CurAiAction = (int)AiAction.STAND;
                        }
                    }
                    break;
                case (int)AiAction.WALK:
                    data.CurAiAction = (int)AiAction.STAND;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// The distance argument is not consulted. Every skill whose minimum and maximum range are
        /// both 0 or more is a candidate, and one is returned by random index, or -1 when there is
        /// none.
        /// </summary>
        private int PickSkillBasedOnRange(NpcInfo myInfo, float meleeDist)
        {
            List<SkillInfo> skillList = myInfo.GetSkillStateInfo().GetAllSkill();
            List<int> rangeFitSkillList = new List<int>();
            for (int i = 0; i < skillList.Count; ++i)

                if (skillList[i].ConfigData.SkillRangeMin >= 0 && skillList[i].ConfigData.SkillRangeMax >= 0)
                    rangeFitSkillList.Add(skillList[i].SkillId);

            if (rangeFitSkillList.Count > 0)
                return rangeFitSkillList[Helper.Random.Next(rangeFitSkillList.Count)];

            return -1;
        }

        private AiAction GetAiAction()
        {
            // Cumulative inclusive thresholds: a roll of 2 or less gives WALK, 3 to 10 gives
            // TAUNT, 11 to 90 gives SKILL and above 90 gives STAND. Only these four actions come
            // from here.
            int npcRand = Helper.Random.Next(100);

            if (npcRand <= 2)
                return AiAction.WALK;
            else if (npcRand <= 10)
                return AiAction.TAUNT;
            else if (npcRand <= 90)
                return AiAction.SKILL;
            else
                return AiAction.STAND;
        }

        private void PatrolHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {

            AiLogicUtility.CommonPatrolHandler(npcInfo, aiCmddispatcher, deltaTime, this);
        }

        private void MoveCommandHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {

            AiLogicUtility.DoMoveCommandState(npcInfo, aiCmddispatcher, deltaTime, this);
        }

        private void PursuitCommandHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {

            AiLogicUtility.DoPursuitCommandState(npcInfo, aiCmddispatcher, deltaTime, this);
        }

        private void PatrolCommandHandler(NpcInfo npcInfo, AiCommandDispatcher aiCmddispatcher, long deltaTime)
        {

            AiLogicUtility.DoPatrolCommandState(npcInfo, aiCmddispatcher, deltaTime, this);
        }

        /// <summary>
        /// Creates and registers the per-NPC data on first use, so the action and its timers carry
        /// from tick to tick.
        /// </summary>
        private AiData_Npc_CommonMelee EnsureData(NpcInfo npcInfo)
        {
            AiData_Npc_CommonMelee data = npcInfo.GetAiStateInfo().AiDatas.GetData<AiData_Npc_CommonMelee>();
            if (data == null)
            {
                data = new AiData_Npc_CommonMelee();
                npcInfo.GetAiStateInfo().AiDatas.AddData(data);
            }

            return data;
        }
    }
}
