/*
 * Runs the combat AI for two boss NPCs, each through a table that maps AI state ids to handlers.
 * Idle, patrol and the commanded move, pursuit and patrol states go to shared AiLogicUtility
 * routines, and each class supplies its own combat handler. On every combat tick the handler bails
 * out while the boss is dead or mid-skill and falls back to state 1 when the target is lost.
 * Otherwise it counts time under control to fire a decontrol skill, pauses briefly on first
 * contact, plays one queued combo entry, and then picks a ranged or melee skill by squared
 * distance or paths toward the target. Counters and the combo queue live in a per-NPC data object
 * that EnsureData keeps in AiDatas, so they persist between ticks.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace BossDevilWarriorAi
{
    //BossDevilWarrior

    class AiLogic_Npc_BossDevilWarrior : AbstractNpcStateLogic
    {
        /// <summary>
        /// State ids map to handlers here; ChangeToState(npcInfo, 1) in the combat handler relies
        /// on id 1 being IdleHandler.
        /// </summary>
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
            // While dead or while a skill is running, movement is stopped and announced so that no
            // decision is made until the cast ends.
            if (npcInfo.IsDead() || npcInfo.GetSkillStateInfo().IsSkillActivated())
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);

                return;
            }

            NpcAiStateInfo curStateInfo = npcInfo.GetAiStateInfo();
            AiData_Npc_BossDevilWarrior data = EnsureData(npcInfo);
            if (data == null) return;
            // cInfo is null when the target is gone or no longer alive. The boss then halts,
            // clears the path timer and switches to state 1, which runs IdleHandler.
            CharacterInfo cInfo = AiLogicUtility.GetLivingCharacterInfoHelper(npcInfo, curStateInfo.Target);
            if (cInfo == null)
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);

                curStateInfo.Time = 0;

                this.ChangeToState(npcInfo, 1);
                return;
            }

            // While under control, ControlTime accumulates deltaTime and nothing else runs. Once
            // it reaches 10000, the NPC may break control and DecontrolSkill is castable, impact
            // 88889 is added, the counter restarts at 0, the skill is cast and DecontrolCombo is
            // queued from index 0 so the next ticks continue it.
            if (npcInfo.IsUnderControl())
            {
                data.ControlTime += deltaTime;

                if (data.ControlTime >= 10000 && npcInfo.CanDisControl() && AiLogicUtility.CanCastSkill(npcInfo, data.DecontrolSkill, cInfo))
                {
                    base.NotifyNpcAddImpact(npcInfo, 88889);
                    data.ControlTime = 0;
                    TryCastSkill(npcInfo, data.DecontrolSkill, cInfo, false);
                    data.CurSkillCombo = data.DecontrolCombo;
                    data.CurSkillComboIndex = 0;
                }

                return;
            }

            int attackDist = (int)npcInfo.GetActualProperty().AttackRange;
            int stopDist = (int)npcInfo.GohomeRange;
            Vector3 enemyPos = cInfo.GetMovementStateInfo().GetPosition3D();
            Vector3 myPos = npcInfo.GetMovementStateInfo().GetPosition3D();
            float disSqr = Geometry.DistanceSquare(myPos, enemyPos);
            float dis2Home = Geometry.DistanceSquare(myPos, curStateInfo.HomePos);

            // Entry pause: the meet-enemy notice goes out once, the boss faces the target and
            // WaitTime grows. With deltaTime 50 the checks see 0, 50 and 100 and wait; the fourth
            // tick sees 150 and goes on.
            if (data.WaitTime <= 100)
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

            // A queued combo plays one entry per tick. The current id is tried and the index
            // advances whether or not the cast starts. A 3-entry combo sends its entries on three
            // ticks, and the fourth tick clears the queue. The tick then continues into the
            // distance check below.
            if (data.CurSkillCombo != null)
            {
                if (data.CurSkillCombo.Length > data.CurSkillComboIndex)
                {
                    TryCastSkill(npcInfo, data.CurSkillCombo[data.CurSkillComboIndex], cInfo);
                    data.CurSkillComboIndex++;
                }
                else
                {
                    data.CurSkillCombo = null;
                    data.CurSkillComboIndex = 0;
                }
            }

            // disSqr is squared, so 100 means a distance of 10; at distance 12 disSqr is 144 and
            // the ranged branch runs. A target GfxStateFlag of 2 selects the Fly variant of each
            // skill.
            if (disSqr > 100)
            {
                if (2 == cInfo.GfxStateFlag)
                {
                    if (TryCastSkill(npcInfo, data.FlyRangeSkill, cInfo)) return;
                }
                else
                {
                    if (TryCastSkill(npcInfo, data.RangeSkill, cInfo)) return;
                }

                // When no ranged skill starts, curStateInfo.Time gates re-pathing: a new path to
                // the target is requested only after the counter passes 100, and then it restarts
                // at 0.
                curStateInfo.Time += deltaTime;
                if (curStateInfo.Time > 100)
                {
                    base.NotifyNpcRun(npcInfo);
                    curStateInfo.Time = 0;

                    AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                    return;
                }
            }
            else
            {
                if (2 == cInfo.GfxStateFlag)
                {
                    if (TryCastSkill(npcInfo, data.FlyMeeleSkill, cInfo)) return;
                }
                else
                {
                    if (TryCastSkill(npcInfo, data.MeeleSkill, cInfo)) return;
                }
            }
        }

        /// <summary>
        /// Collects each skill whose configured range strictly contains the distance and returns
        /// one by random index, or -1 when none fits. A skill with min 0 and max 8 fits at distance
        /// 5 but not at 8.
        /// </summary>
        private int PickSkillBasedOnRange(NpcInfo myInfo, float meleeDist)
        {
            List<SkillInfo> skillList = myInfo.GetSkillStateInfo().GetAllSkill();
            List<int> rangeFitSkillList = new List<int>();
            for (int i = 0; i < skillList.Count; ++i)
                if (skillList[i].ConfigData.SkillRangeMin < meleeDist && skillList[i].ConfigData.SkillRangeMax > meleeDist)
                    rangeFitSkillList.Add(skillList[i].SkillId);
            if (rangeFitSkillList.Count > 0)
                return rangeFitSkillList[Helper.Random.Next(rangeFitSkillList.Count)];
            return -1;
        }

        /// <summary>
        /// True only if every id in the combo can be cast right now; an empty array gives true.
        /// </summary>
        private bool CanCastSkillCombo(NpcInfo myInfo, CharacterInfo enemyInfo, int[] skillCombo)
        {
            for (int i = 0; i < skillCombo.Length; ++i)
            {
                if (!AiLogicUtility.CanCastSkill(myInfo, skillCombo[i], enemyInfo)) return false;
            }
            return true;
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
        /// Returns the NPC's data object, creating and registering it in AiDatas on first use so
        /// that later ticks see the same counters and combo state.
        /// </summary>
        private AiData_Npc_BossDevilWarrior EnsureData(NpcInfo npcInfo)
        {
            AiData_Npc_BossDevilWarrior data = npcInfo.GetAiStateInfo().AiDatas.GetData<AiData_Npc_BossDevilWarrior>();
            if (data == null)
            {
                data = new AiData_Npc_BossDevilWarrior();
                npcInfo.GetAiStateInfo().AiDatas.AddData(data);
            }

            return data;
        }
    }
}

namespace BossXiLieAi
{
    //XiLie
    class AiLogic_Npc_BossXiLie : AbstractNpcStateLogic
    {
        /// <summary>
        /// Same state table as the warrior boss; only the combat handler differs.
        /// </summary>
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
            if (npcInfo.IsDead() || npcInfo.GetSkillStateInfo().IsSkillActivated())
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);

                return;
            }

            NpcAiStateInfo curStateInfo = npcInfo.GetAiStateInfo();

            AiData_Npc_BossXiLie data = EnsureData(npcInfo);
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



            // Same control rule as the warrior: after 10000 of accumulated control time the
            // decontrol skill is cast, impact 88889 is added and DecontrolCombo is queued.
            if (npcInfo.IsUnderControl())
            {
                data.ControlTime += deltaTime;

                if (data.ControlTime >= 10000 && npcInfo.CanDisControl() && AiLogicUtility.CanCastSkill(npcInfo, data.DecontrolSkill, cInfo))
                {
                    base.NotifyNpcAddImpact(npcInfo, 88889);
                    data.ControlTime = 0;
                    TryCastSkill(npcInfo, data.DecontrolSkill, cInfo, false);
                    data.CurSkillCombo = data.DecontrolCombo;
                    data.CurSkillComboIndex = 0;
                }

                return;
            }

            int attackDist = (int)npcInfo.GetActualProperty().AttackRange;
            int stopDist = (int)npcInfo.GohomeRange;
            Vector3 enemyPos = cInfo.GetMovementStateInfo().GetPosition3D();
            Vector3 myPos = npcInfo.GetMovementStateInfo().GetPosition3D();
            float disSqr = Geometry.DistanceSquare(myPos, enemyPos);
            float dis2Home = Geometry.DistanceSquare(myPos, curStateInfo.HomePos);

            if (data.WaitTime <= 100)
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

            // Combo entries step one per tick as in the warrior class, but the end of a combo can
            // chain. With IsInDecontrolCombo set, the queue refills with FlyCombo when the
            // target's GfxStateFlag is 2 and with StandCombo otherwise, restarting at index 0.
            // Without it the queue is cleared.
            if (data.CurSkillCombo != null)
            {
                if (data.CurSkillCombo.Length > data.CurSkillComboIndex)
                {
                    TryCastSkill(npcInfo, data.CurSkillCombo[data.CurSkillComboIndex], cInfo);
                    data.CurSkillComboIndex++;
                }
                else
                {                    
                    if (data.IsInDecontrolCombo)
                    {
                        if (2 == cInfo.GfxStateFlag)
                            data.CurSkillCombo = data.FlyCombo;
                        else
                            data.CurSkillCombo = data.StandCombo;
                    }
                    else
                    {
                        data.CurSkillCombo = null;
                    }
                    data.CurSkillComboIndex = 0;
                }
            }

            // Beyond distance 10 (disSqr 100) only RangeSkill is tried, with no Fly variant; if it
            // does not start, the timer-gated re-pathing runs.
            if (disSqr > 100)
            {
                if (TryCastSkill(npcInfo, data.RangeSkill, cInfo)) return;
                 
                curStateInfo.Time += deltaTime;
                if (curStateInfo.Time > 100)
                {
                    base.NotifyNpcRun(npcInfo);
                    curStateInfo.Time = 0;

                    AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                    return;
                }
            }
            else
            {
                // In melee range, MeeleCombo is queued only when every entry is castable now. The
                // handler then returns, so the combo's first entry is tried on the next tick.
                // Otherwise the single MeeleSkill is tried.
                if (CanCastSkillCombo(npcInfo, cInfo, data.MeeleCombo))
                {
                    data.CurSkillCombo = data.MeeleCombo;
                    data.CurSkillComboIndex = 0;
                    return;
                }

                if (TryCastSkill(npcInfo, data.MeeleSkill, cInfo)) return;
            }
        }

        /// <summary>
        /// Same filter as the warrior class: a random pick among skills whose range strictly
        /// contains the distance, or -1 if none qualifies.
        /// </summary>
        private int PickSkillBasedOnRange(NpcInfo myInfo, float meleeDist)
        {
            List<SkillInfo> skillList = myInfo.GetSkillStateInfo().GetAllSkill();
            List<int> rangeFitSkillList = new List<int>();
            for (int i = 0; i < skillList.Count; ++i)
                if (skillList[i].ConfigData.SkillRangeMin < meleeDist && skillList[i].ConfigData.SkillRangeMax > meleeDist)
                    rangeFitSkillList.Add(skillList[i].SkillId);
            if (rangeFitSkillList.Count > 0)
                return rangeFitSkillList[Helper.Random.Next(rangeFitSkillList.Count)];
            return -1;
        }

        private bool CanCastSkillCombo(NpcInfo myInfo, CharacterInfo enemyInfo, int[] skillCombo)
        {
            for (int i = 0; i < skillCombo.Length; ++i)
            {
                if (!AiLogicUtility.CanCastSkill(myInfo, skillCombo[i],enemyInfo)) return false;
            }
            return true;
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
        /// Creates and registers the XiLie data on first use, as the warrior class does for its own
        /// data type.
        /// </summary>
        private AiData_Npc_BossXiLie EnsureData(NpcInfo npcInfo)
        {
            AiData_Npc_BossXiLie data = npcInfo.GetAiStateInfo().AiDatas.GetData<AiData_Npc_BossXiLie>();
            if (data == null)
            {
                data = new AiData_Npc_BossXiLie();
                npcInfo.GetAiStateInfo().AiDatas.AddData(data);
            }

            return data;
        }
    }
}
