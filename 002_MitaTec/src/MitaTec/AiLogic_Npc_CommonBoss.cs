/*
 * Runs the combat AI for a generic boss that chooses skills by range rather than from fixed skill
 * slots, with non-combat states delegated to AiLogicUtility. Each combat tick stops on death and
 * drops to state 1 when the target is lost. While a skill runs it stamps LastUseSkillTime, and
 * under control it breaks free with skill 380202. After a short pause on first contact it either
 * casts a random range-fitting skill or paths toward the target. The timestamp and the control and
 * wait counters persist in the AiData_Npc_CommonBoss object that EnsureData keeps in AiDatas.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace MitaTec
{
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AiLogic_Npc_CommonBoss : AbstractNpcStateLogic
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
            // Only death is checked before the target lookup. The active-skill check comes after
            // it so that the data object is available for stamping the cast time.
            if (npcInfo.IsDead())
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);

                return;
            }

            NpcAiStateInfo curStateInfo = npcInfo.GetAiStateInfo();

            AiData_Npc_CommonBoss data = EnsureData(npcInfo);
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

            // LastUseSkillTime is refreshed on every tick a skill is active, so the 500 gap
            // checked below counts from the last tick of the cast, not its start.
            if (npcInfo.GetSkillStateInfo().IsSkillActivated())
            {
                npcInfo.GetMovementStateInfo().IsMoving = false;
                base.NotifyNpcMove(npcInfo);
                data.LastUseSkillTime = TimeUtility.GetLocalMilliseconds();
                return;
            }

            // After 10000 of accumulated control time, if the NPC may break control and can cast
            // skill 380202, impact 88889 is added, the counter resets and that skill is cast. No
            // combo follows, and the tick always ends here while under control.
            if (npcInfo.IsUnderControl())
            {
                data.ControlTime += deltaTime;
                if (data.ControlTime >= 10000 && npcInfo.CanDisControl() && AiLogicUtility.CanCastSkill(npcInfo, 380202, cInfo))
                {
                    base.NotifyNpcAddImpact(npcInfo, 88889);
                    data.ControlTime = 0;
                    TryCastSkill(npcInfo, 380202, cInfo, false);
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
            // WaitTime grows until it exceeds 100.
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
            

            // The distance passed in is the square root of disSqr, so the skill range filter
            // compares real distances. A cast is tried only with a fitting skill, more than 500 ms
            // since LastUseSkillTime, and a castable skill; on success impact 30010004 is added.
            int skillId = PickSkillBasedOnRange(npcInfo, (float)(Math.Sqrt(disSqr)));
            long clock = TimeUtility.GetLocalMilliseconds();
            if(-1!=skillId && (clock-data.LastUseSkillTime)>500 && AiLogicUtility.CanCastSkill(npcInfo, skillId, cInfo))
            {
                if (TryCastSkill(npcInfo, skillId, cInfo))//try skill first
                {

                    NotifyNpcAddImpact(npcInfo, 30010004);
                    return;//casting skill
                }
            }
            else
            {
                // Runs only when one of those three conditions fails; the boss then re-paths
                // toward the target once the state timer passes 100. When all three hold but
                // TryCastSkill fails, the tick ends with neither a cast nor a move.
                curStateInfo.Time += deltaTime;
                if (curStateInfo.Time > 100)
                {
                    curStateInfo.Time = 0;
                    AiLogicUtility.PathToTargetWithoutObstacle(npcInfo, data.FoundPath, enemyPos, 100, true, this);
                    return;
                }
            }
        }
        /// <summary>
        /// A random pick among skills whose configured range strictly contains the distance. Skill
        /// 380202 is left out so it stays reserved for breaking control. Returns -1 when no skill
        /// qualifies.
        /// </summary>
        private int PickSkillBasedOnRange(NpcInfo myInfo, float meleeDist)
        {
            List<SkillInfo> skillList = myInfo.GetSkillStateInfo().GetAllSkill();
            List<int> rangeFitSkillList = new List<int>();
            for (int i = 0; i < skillList.Count;++i)
                if (skillList[i].ConfigData.SkillRangeMin < meleeDist && skillList[i].ConfigData.SkillRangeMax > meleeDist && skillList[i].SkillId!=380202)
                    rangeFitSkillList.Add(skillList[i].SkillId);
            if(rangeFitSkillList.Count>0)
                return rangeFitSkillList[Helper.Random.Next(rangeFitSkillList.Count)];
            return -1;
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
        /// Creates and registers the per-NPC data on first use, so that the timestamp and counters
        /// persist across ticks.
        /// </summary>
        private AiData_Npc_CommonBoss EnsureData(NpcInfo npcInfo)
        {
            AiData_Npc_CommonBoss data = npcInfo.GetAiStateInfo().AiDatas.GetData<AiData_Npc_CommonBoss>();
            if (data == null)
            {
                data = new AiData_Npc_CommonBoss();
                npcInfo.GetAiStateInfo().AiDatas.AddData(data);
            }

            return data;
        }
    }
}
