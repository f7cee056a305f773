/*
 * Drives a robot-controlled user. It waits until 6000 ms of ticks have accumulated, then hands
 * idling to a shared utility routine. In combat it picks a skill from the user's AiSkills slots,
 * launches it through a story message, and waits on the dispatcher. Movement changes are broadcast
 * only when the character was moving before the tick. A flag set while the user is under control
 * biases the next skill choice toward slot 5. The shared Time counter links the states: combat
 * sets it just under the idle threshold so idling resumes quickly after a target is lost.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace UserRobotAi
{
    internal class AiLogic_UserRobot_General: AbstractUserStateLogic
    {
        protected override void OnInitStateHandlers()
        {
            SetStateHandler(1, IdleHandler);
            SetStateHandler(3, CombatHandler);
            SetStateHandler(11, MoveCommandHandler);
            SetStateHandler(13, PursuitCommandHandler);
            SetStateHandler(12, PatrolCommandHandler);
        }
        protected override void OnStateLogicInit(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
            aiStateInfo.HomePos = user.GetMovementStateInfo().GetPosition3D();
            aiStateInfo.Time = 0L;
        }
        /// <summary>
        /// Time is not reset here. Once it reaches 6000 the common idle routine runs on every tick
        /// until another handler changes Time.
        /// </summary>
        private void IdleHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
            aiStateInfo.Time += deltaTime;
            if (aiStateInfo.Time < 6000) return;

            AiLogicUtility.CommonIdleHandler(user, aiCmdDispatcher, deltaTime,this);
        }

        /// <summary>
        /// Each early exit stops the character but broadcasts only if it had been moving, so a
        /// standing character does not send repeated move notices.
        /// </summary>
        private void CombatHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            bool bHadMoved = user.GetMovementStateInfo().IsMoving;
            if (user.IsDead())
            {
                user.GetMovementStateInfo().IsMoving = false;
                if (bHadMoved) NotifyUserMove(user);
                return;
            }

            //施放技能的时候不能移动
            if (user.GetSkillStateInfo().IsSkillActivated())
            {
                user.GetMovementStateInfo().IsMoving = false;
                if (bHadMoved) NotifyUserMove(user);
                return;
            }

            AiData_UserRobot_General data = GetAiData_UserRobot_General(user);
            // Being under control sets JustUnderControl, which GetAttackableSkillId consumes on
            // its next call.
            if (user.IsUnderControl())
            {
                user.GetMovementStateInfo().IsMoving = false;
                if (bHadMoved) NotifyUserMove(user);
                if (data != null)
                    data.JustUnderControl = true;

                return;
            }

            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
            if (null != data)
            {
                CharacterInfo targetInfo = AiLogicUtility.GetLivingCharacterInfoHelper(user, aiStateInfo.Target);
                if (targetInfo != null)
                {
                    float maxAttackDist = user.GetActualProperty().AttackRange;

                    float maxChaseDist = user.GohomeRange;
                    Vector3 targetPos = targetInfo.GetMovementStateInfo().GetPosition3D();
                    Vector3 userPos = user.GetMovementStateInfo().GetPosition3D();

                    float distToTarget = Geometry.DistanceSquare(userPos, targetPos);
                    float distToHome = Geometry.DistanceSquare(userPos, aiStateInfo.HomePos);

                    // The attack attempt runs before movement. Pathing then happens only when the
                    // target is farther than 2 units (squared distance 4), throttled to once per
                    // 100 ms of accumulated Time.
                    TryAttack(user, aiCmdDispatcher, targetInfo, distToTarget, data);

                    if (distToTarget > 4)
                    {
                        aiStateInfo.Time += deltaTime;
                        if (aiStateInfo.Time > 100)
                        {
                            aiStateInfo.Time = 0;
                            AiLogicUtility.PathToTargetWithoutObstacle(user, data.FoundPath, targetPos, 100L, true,this);
                        }
                    }
                    else
                    {
                        user.GetMovementStateInfo().IsMoving = false;
                        if (bHadMoved) NotifyUserMove(user);
                    }
                }
                else
                {
                    user.GetMovementStateInfo().IsMoving = false;
                    if (bHadMoved) NotifyUserMove(user);

                    // 5900 leaves Time 100 ms short of the idle threshold. With 50 ms ticks, idle
                    // reads 5950 and returns, then reads 6000 and runs the common routine.
                    aiStateInfo.Time = 1000 * 5 + 900;
                    ChangeToState(user, 1);
                }
            }
        }
         /// <summary>
         /// The skill lookup uses the square root of sqrDistance. A returned id of 0 or less means
         /// nothing to cast. Before the launch, the character stops, logging a warning with its id
         /// if it was moving, and sets its wanted facing toward the target.
         /// </summary>
         private bool TryAttack(UserInfo user, AiCommandDispatcher aiCmdDispatcher,
            CharacterInfo target, float sqrDistance, AiData_UserRobot_General data)
        {
            float fDistance = (float)System.Math.Sqrt(sqrDistance);

            bool bIsMoveAttack;
            int attackSkillId = GetAttackableSkillId(user, fDistance, data, out bIsMoveAttack);
            if (attackSkillId > 0)
            {
                bool bIsMoving = user.GetMovementStateInfo().IsMoving;
                user.GetMovementStateInfo().IsMoving = false;
                if (bIsMoving)
                {
                    NotifyUserMove(user);
                    LogSystem.Warn("====AiId:{0}", user.GetId());
                }

                float yAngle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
                user.GetMovementStateInfo().SetWantFaceDir(yAngle);

                this.LaunchAttackSkill(user, aiCmdDispatcher, attackSkillId, target.GetId(), bIsMoveAttack);

                return true;
            }
            return false;
        }
        /// <summary>
        /// Slots are read as follows: slot 0 is the fallback, slots 1 to 4 are random candidates,
        /// and slot 5 is the reaction after control. JustUnderControl is cleared on first read
        /// whether or not slot 5 is used. When it is set, slot 5 is chosen if it holds a positive
        /// id and Next(0,100) is below 80, i.e. 80 of 100 values; only that path sets
        /// bIsMoveAttack.
        /// </summary>
        private int GetAttackableSkillId(UserInfo user, float fTargetDistance, AiData_UserRobot_General data,out bool bIsMoveAttack)
        {
            bIsMoveAttack = false;
            if (user == null)
            {
                return -1;
            }

            List<int> canCastSkillList = new List<int>();
            int[] aiSkills = user.AiSkills;
            if (aiSkills != null)
            {
                if(data.JustUnderControl)
                {
                    data.JustUnderControl = false;
                    if(aiSkills.Length > 5 && aiSkills[5]>0
                        &&  Helper.Random.Next(0, 100) < 80)
                    {
                        bIsMoveAttack = true;
                        return aiSkills[5];
                    }
                }
                // Slots 1 to 4 qualify by range against the real distance, cooldown and energy.
                // The i < 5 bound stops the scan even when the array is longer.
                for (int i = 1; i < aiSkills.Length && i < 5; ++i)
                {
                    SkillInfo candidateSkill = user.GetSkillStateInfo().GetSkillInfoById(aiSkills[i]);

                    if (candidateSkill != null
                        && candidateSkill.ConfigData.SkillRangeMax >= fTargetDistance
                        && candidateSkill.ConfigData.SkillRangeMin <= fTargetDistance
                        && !candidateSkill.IsInCd(TimeUtility.GetLocalMilliseconds() / 1000.0f)
                        && candidateSkill.ConfigData.CostEnergy <= user.Energy)
                    {
                        canCastSkillList.Add(aiSkills[i]);
                    }
                }
            }

            int count = canCastSkillList.Count;
            if (count > 0)
            {
                return canCastSkillList[Helper.Random.Next(count)];
            }

            // 请注意，在AiSkill的idle技能一定要有，这样才能让机器人不会在空地徘徊
            if (aiSkills != null
                && aiSkills.Length > 0)
            {
                // The slot 0 fallback checks range and cooldown but not energy.
                int kSkill = aiSkills[0];
                SkillInfo skillInfoIdle = user.GetSkillStateInfo().GetSkillInfoById(kSkill);
                if (skillInfoIdle != null
                    && skillInfoIdle.ConfigData.SkillRangeMax >= fTargetDistance
                    && skillInfoIdle.ConfigData.SkillRangeMin <= fTargetDistance
                    && !skillInfoIdle.IsInCd(TimeUtility.GetLocalMilliseconds() / 1000.0f))
                {
                    return kSkill;
                }
            }

            return -1;
        }
       /// <summary>
       /// Acts only when no skill is current or the current one is not activated. It stamps
       /// StartTime in seconds, so 12345 ms becomes 12.345. It then sends StoryMessageOnUseSkill
       /// with the user id, skill id, target id and 1 or 0 for the move-attack flag. Finally it
       /// marks the user as controlled by story and asks the dispatcher to wait with 10 * 1000.
       /// </summary>
       private void LaunchAttackSkill(UserInfo user, AiCommandDispatcher aiCmdDispatcher, int skillId, int targetId, bool bIsMoveAttack)
        {
            SkillInfo info = user.GetSkillStateInfo().GetCurSkillInfo();
            if (info == null || !info.IsSkillActivated)
            {
                SkillInfo skillInfo = user.GetSkillStateInfo().GetSkillInfoById(skillId);
                if (skillInfo != null)
                {
                    long localTime = TimeUtility.GetLocalMilliseconds();

                    if (!skillInfo.IsInCd(localTime / 1000.0f))
                    {
                        skillInfo.StartTime = localTime / 1000.0f;
                        UserSendStoryMessage(user, "StoryMessageOnUseSkill", user.GetId(), skillId, targetId,bIsMoveAttack? 1: 0);
                        user.IsControlByStory = true;
                        LogSystem.Warn("user {0},WaitUserStory  {1} ",true, MitaTec.TimeUtility.GetLocalMilliseconds());
                        aiCmdDispatcher.WaitUserStory(user, this, 10 * 1000);
                    }
                }
            }
        }
        private void MoveCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            AiLogicUtility.DoMoveCommandState(user, aiCmdDispatcher, deltaTime,this);
        }

        private void PursuitCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            AiLogicUtility.DoPursuitCommandState(user, aiCmdDispatcher, deltaTime,this);
        }

        private void PatrolCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
        }
        /// <summary>
        /// Creates and registers the robot data on first use, so CombatHandler always gets a
        /// non-null object holding JustUnderControl and FoundPath.
        /// </summary>
        private AiData_UserRobot_General GetAiData_UserRobot_General(UserInfo user)
        {
            AiData_UserRobot_General data = user.GetAiStateInfo().AiDatas.GetData<AiData_UserRobot_General>();
            if (data == null)
            {
                data = new AiData_UserRobot_General();
                user.GetAiStateInfo().AiDatas.AddData<AiData_UserRobot_General>(data);
            }
            return data;
        }
    }
}
