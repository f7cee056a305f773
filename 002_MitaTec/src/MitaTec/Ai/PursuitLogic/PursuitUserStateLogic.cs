/*
 * Runs a user's AI as a state machine that chases a target, attacks once it is in range, then
 * rests in Idle. Each UserState maps to a handler called per tick with deltaTime. Cast_Spell paths
 * toward a live target or a fixed TargetPos until in range and passes control to Pursuit; Pursuit
 * faces the target and fires the attack; Following walks to TargetPos and stops within 0.5 of it.
 * Per-user data comes from UserAiStateInfo and from an AiData_UserSelf_General that _Data_Self
 * makes on demand, and _MovebyPathFinding follows or rebuilds the stored AiPathData path. The Idle
 * handler here makes no transition, so leaving Idle needs a state change from outside these
 * handlers.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace MitaTec.Ai.PursuitLogic
{
internal class PursuitUserStateLogic : AbstractUserStateLogic
{
    /// <summary>
    /// Here each state runs the handler with its own name, and player move and pursuit commands go
    /// to the shared AiLogicUtility routines.
    /// </summary>
    protected override void OnInitStateHandlers()
    {
        SetStateHandler((int)UserState.UserState_Idle,              new UserAiStateHandler(StateProcess_Attack_Idle));
        SetStateHandler((int)UserState.UserState_Following,         new UserAiStateHandler(StateProcess_Attack_Following));
        SetStateHandler((int)UserState.UserState_Pursuit,           new UserAiStateHandler(StateProcess_Attack_Attack));
        SetStateHandler((int)UserState.UserState_Cast_Spell,        new UserAiStateHandler(StateProcess_Attack_CastSpell));
        SetStateHandler((int)UserState.UserState_DoMove,            new UserAiStateHandler(PC_DoMoveCommandState));
        SetStateHandler((int)UserState.UserState_DoPursuit,         new UserAiStateHandler(PC_DoPursuitCommandState));
    }

    /// <summary>
    /// On start, the current position is recorded as HomePos and the tick timer is reset.
    /// </summary>
    protected override void OnStateLogicInit(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        info.HomePos = srcUser.GetMovementStateInfo().GetPosition3D();
        info.Time = 0;
    }

    /// <summary>
    /// Idle only checks for death; it has no timer and changes no state.
    /// </summary>
    void StateProcess_Attack_Idle(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
    }

    /// <summary>
    /// Pursuit handler: once more than 100 of time has accumulated, it compares the squared
    /// distance against the squared AttackRange. It measures to the visible target, or to TargetPos
    /// when the target cannot be seen. In range it attacks and goes Idle; out of range it hands
    /// over to Cast_Spell; with IsAttacked already set it does nothing beyond the timer.
    /// </summary>
    void StateProcess_Attack_Attack(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        info.Time += deltaTime;

        if (info.Time > 100)
        {
            AiData_UserSelf_General data = _Data_Self(srcUser);
            if (data != null)
            {
                // The elapsed slice is added to the per-user data time before Time restarts.
                data.Time += info.Time;
                info.Time = 0;

                CharacterInfo target = AiLogicUtility.GetSeeingLivingCharacterInfoHelper(srcUser, info.Target);
                Vector3 targetPos = Vector3.Zero;
                
                float farrange = info.AttackRange;

                if (target != null)
                {
                    targetPos = target.GetMovementStateInfo().GetPosition3D();                    
                }
                else
                {
                    // 以目标位置来代替实际目标
                    targetPos = info.TargetPos;
                }

                Vector3 currentPos = srcUser.GetMovementStateInfo().GetPosition3D();
                float distance = Geometry.DistanceSquare(currentPos, targetPos);
                if (!info.IsAttacked)
                {
                    // Example: AttackRange 3 gives 9, so a target 2.5 away (6.25) is attacked and
                    // one 3.5 away (12.25) is chased.
                    if (distance < farrange * farrange)
                    {
                        data.Time = 0;
                        // AttackRange is zeroed and IsAttacked is set, so later ticks in this
                        // state skip the attack; nothing in this class restores AttackRange
                        // afterwards.
                        info.AttackRange = 0;
                        info.IsAttacked = true;
                        // Face, move and wanted-face directions all get the XZ-plane yaw toward
                        // the target before stopping.
                        float yAngle = Geometry.GetYAngle(new Vector2(currentPos.X, currentPos.Z), new Vector2(targetPos.X, targetPos.Z));
                        srcUser.GetMovementStateInfo().SetFaceDir(yAngle);
                        srcUser.GetMovementStateInfo().SetMoveDir(yAngle);
                        srcUser.GetMovementStateInfo().SetWantFaceDir(yAngle);

                        // A live target raises OnUserStartAttack with its position. Attacking a
                        // bare TargetPos sends a skill notice with id 1 instead. IsAttacked stays
                        // set either way.
                        if (target != null)
                        {
                            if (AbstractUserStateLogic.OnUserStartAttack != null)
                            {
                                AbstractUserStateLogic.OnUserStartAttack(
                                    srcUser,
                                    targetPos.X,
                                    targetPos.Y,
                                    targetPos.Z
                                );
                            }
                        }
                        else
                        {
                            NotifyUserSkill(srcUser, 1);
                        }

                        // Stop, broadcast it, drop the path and go Idle.
                        srcUser.GetMovementStateInfo().StopMove();
                        NotifyUserMove(srcUser);
                        info.Time = 0;
                        data.FoundPath.Clear();
                        ChangeToState(srcUser, (int)UserState.UserState_Idle);
                    }
                    else
                    {
                        //如果目标不在范围内，返回跟随状态
                        srcUser.GetMovementStateInfo().StopMove();
                        NotifyUserMove(srcUser);
                        info.Time = 0;
                        info.IsAttacked = false;
                        data.FoundPath.Clear();
                        // Out of range: Cast_Spell takes over the chase from a cleared path.
                        ChangeToState(srcUser, (int)UserState.UserState_Cast_Spell);
                    }
                }
            }
            else
            {
                info.Time = 0;
            }
        }
    }

    /// <summary>
    /// Following handler: it paths toward TargetPos every tick, with no timer, until within 0.5 of
    /// it. It then stops, resets the timers and path, and goes Idle, leaving Target and TargetPos
    /// unchanged.
    /// </summary>
    void StateProcess_Attack_Following(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        AiData_UserSelf_General data = _Data_Self(srcUser);
        Vector3 desPos = info.TargetPos;
        Vector3 curPos = srcUser.GetMovementStateInfo().GetPosition3D();
        if (null != data && !(_IsReachDestination(curPos, desPos)))
        {
            // A changed TargetPos drops the old path, so the next call plans toward the new point.
            if (info.IsTargetPosChanged)
            {
                info.IsTargetPosChanged = false;
                data.FoundPath.Clear();
            }

            _MovebyPathFinding(srcUser, data.FoundPath, desPos, deltaTime);
        }
        else
        {
            //没有可吸收目标，返回空闲状态
            srcUser.GetMovementStateInfo().StopMove();
            NotifyUserMove(srcUser);
            info.Time = 0;
            data.Time = 0;
            data.FoundPath.Clear();
            ChangeToState(srcUser, (int)UserState.UserState_Idle);
        }
    }

    /// <summary>
    /// Cast_Spell handler: with a Target id it chases that living character (visibility not
    /// required) using AttackRange minus 1, and switches to Pursuit once inside. With no id it
    /// heads for TargetPos and uses the full range.
    /// </summary>
    void StateProcess_Attack_CastSpell(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        AiData_UserSelf_General data = _Data_Self(srcUser);
        if (data != null)
        {
            if (info.Target > 0)//对象跟随
            {
                CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(srcUser, info.Target);
                if (target != null)
                {
                    // The range is one unit tighter than Pursuit's test: AttackRange 4 gives 3,
                    // squared 9, so a target 3.2 away (10.24) is still chased.
                    float farrange = info.AttackRange - 1;
                    Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
                    Vector3 currentPos = srcUser.GetMovementStateInfo().GetPosition3D();
                    float distance = Geometry.DistanceSquare(currentPos, targetPos);
                    //在攻击范围建内就攻击
                    if (distance < farrange * farrange)
                    {
                        srcUser.GetMovementStateInfo().IsMoving = false;
                        info.Time = 0;
                        data.Time = 0;
                        ChangeToState(srcUser, (int)UserState.UserState_Pursuit);
                        NotifyUserMove(srcUser);
                        return;
                    }
                    else
                    {
                        info.Time += deltaTime;
                        // Re-targeting and path steps run only after more than 100 of accumulated
                        // time; the range test above runs every tick.
                        if (info.Time > 100)
                        {
                            info.Time = 0;
                            // A different enemy user within 3 units replaces the target, and the
                            // chase toward it starts next tick. Otherwise the unit keeps pathing
                            // to the current target's position.
                            CharacterInfo newTarget = _FindInterruptTarget(srcUser);
                            if (newTarget == null)
                            {
                                AiLogicUtility.GetNearstTargetHelper(srcUser, CharacterRelation.RELATION_ENEMY);
                            }
                            if (newTarget == null || target == newTarget)
                            {
                                _MovebyPathFinding(srcUser, data.FoundPath, targetPos, deltaTime);    
                            }
                            else
                            {
                                info.Target = newTarget.GetId();
                            }                            
                        }
                        return;
                    }                    
                }
                else
                {
                    //没有可吸收目标，返回空闲状态
                    srcUser.GetMovementStateInfo().StopMove();
                    // The target is no longer found alive: stop, clear the timers and path, and go
                    // Idle with the Target id left as is.
                    NotifyUserMove(srcUser);
                    info.Time = 0;
                    data.Time = 0;
                    data.FoundPath.Clear();
                    ChangeToState(srcUser, (int)UserState.UserState_Idle);
                    return;
                }
            }
            else
            {
                // No target id: aim at the fixed TargetPos with the full range.
                float farrange = info.AttackRange;
                Vector3 targetPos = info.TargetPos;
                Vector3 currentPos = srcUser.GetMovementStateInfo().GetPosition3D();
                float distance = Geometry.DistanceSquare(currentPos, targetPos);
                if (distance < farrange * farrange)
                {
                    srcUser.GetMovementStateInfo().IsMoving = false;
                    info.Time = 0;
                    data.Time = 0;
                    ChangeToState(srcUser, (int)UserState.UserState_Pursuit);
                    NotifyUserMove(srcUser);
                    return;
                }
                else
                {
                    info.Time += deltaTime;
                    if (info.Time > 100)
                    {
                        info.Time = 0;
                        _MovebyPathFinding(srcUser, data.FoundPath, targetPos, deltaTime);
                    }
                }
            }
        }
        else
        {
            return;
        }
    }

    void PC_DoMoveCommandState(UserInfo srcUser, AiCommandDispatcher outputCmdDispatcher, long deltaTime)
    {
        AiLogicUtility.DoMoveCommandState(srcUser, outputCmdDispatcher, deltaTime, this);
    }

    void PC_DoPursuitCommandState(UserInfo srcUser, AiCommandDispatcher outputCmdDispatcher, long deltaTime)
    {
        AiLogicUtility.DoPursuitCommandState(srcUser, outputCmdDispatcher, deltaTime, this);
    }

    /// <summary>
    /// Reached means within 0.5 units (squared distance at most 0.25).
    /// </summary>
    bool _IsReachDestination(Vector3 p1, Vector3 p2)
    {
        bool rslt = false;
        float distsq = Geometry.DistanceSquare(p1, p2);
        if (distsq <= 0.5f * 0.5f)
        {
            rslt = true;
        }
        return rslt;
    }
    /// <summary>
    /// 寻找打断目标
    /// </summary>
    /// <param name="srcUser"></param>
    /// <returns></returns>
    CharacterInfo _FindInterruptTarget(UserInfo srcUser)
    {
        // Scans the scene's users in list order and returns the first living enemy within 3 units
        // (squared 9), which need not be the nearest. The next node is read before filtering, so
        // each continue advances.
        float interruptTargetRange = 3.0f;
        LinkedListDictionary<int, UserInfo> userDict = srcUser.SceneContext.UserManager.Users;
        LinkedListNode<UserInfo> node = userDict.FirstValue;
        while (node != null)
        {
            UserInfo player = node.Value;
            node = node.Next;
            if (player == null || player.IsDead()) continue;
            if (CharacterInfo.GetRelation(srcUser,player) != CharacterRelation.RELATION_ENEMY) continue;
            if (Geometry.DistanceSquare(srcUser.GetMovementStateInfo().GetPosition3D(), player.GetMovementStateInfo().GetPosition3D()) > interruptTargetRange * interruptTargetRange)
            {
                continue;
            }
            return player;
        }
        return null;
    }

    private void _MovebyPathFinding(UserInfo outerSelfUser, AiPathData pathData, Vector3 destPos, long deltaTime)
    {
        // Takes one step along the stored path. An unreached waypoint only triggers a move notice
        // when the heading changes, and a reached one advances to the next waypoint. An empty or
        // finished path is rebuilt toward destPos: a straight segment when destPos is passable, a
        // FindPath route when it is not.
        UserInfo self = outerSelfUser;
        UserAiStateInfo info = self.GetAiStateInfo();
        // With no path storage the call does nothing.
        if (null == pathData) return;

        pathData.UpdateTime += deltaTime;

        bool curPathExist = false;

        Vector3 selfPos = self.GetMovementStateInfo().GetPosition3D();
        float dir = self.GetMovementStateInfo().GetMoveDir();

        bool pathExist = pathData.HavePathPoint;
        if (true == pathExist)
        {
            Vector3 curPathPoint = pathData.CurPathPoint;
            if (false == pathData.IsReached(selfPos))
            {
                //
                //未到达路径点
                //
                curPathExist = true;
                self.GetMovementStateInfo().TargetPosition = curPathPoint;
                float yAngle = Geometry.GetYAngle(new Vector2(selfPos.X, selfPos.Z), new Vector2(curPathPoint.X, curPathPoint.Z));
                // If the heading is the same, no repeated move notice is sent.
                if (false == Geometry.IsSameDouble(yAngle, self.GetMovementStateInfo().GetMoveDir()))
                {
                    self.GetMovementStateInfo().SetFaceDir(yAngle);
                    self.GetMovementStateInfo().SetMoveDir(yAngle);
                    self.GetMovementStateInfo().IsMoving = true;
                    NotifyUserMove(self);
                }
            }
            else
            {
                //
                //到达当前路径点
                //
                pathData.UseNextPathPoint();
                // A next waypoint exists: turn to it and notify without the heading check.
                if (true == pathData.HavePathPoint)
                {
                    //还有下一个路径点
                    curPathExist = true;
                    curPathPoint = pathData.CurPathPoint;
                    self.GetMovementStateInfo().TargetPosition = curPathPoint;
                    float yAngle = Geometry.GetYAngle(new Vector2(selfPos.X, selfPos.Z), new Vector2(curPathPoint.X, curPathPoint.Z));
                    self.GetMovementStateInfo().SetFaceDir(yAngle);
                    self.GetMovementStateInfo().SetMoveDir(yAngle);
                    self.GetMovementStateInfo().IsMoving = true;
                    NotifyUserMove(self);
                }
                else
                {
                    //没有下一个路径点, 失去路径
                    pathData.Clear();
                }
            }
        }
        // Rebuild when there was no path on entry or its last waypoint was just passed.
        if (false == pathExist || false == curPathExist)
        {
            pathData.Clear();

            Vector3 finalDest = destPos;
            bool needMoveToFinalDest = true;//还要移动到最终目标
            if (needMoveToFinalDest)
            {
                List<Vector3> pts = null;
                if (false == self.SpatialSystem.CanPass(self.SpaceObject, finalDest))
                {
                    long t1 = TimeUtility.GetElapsedTimeUs();
                    pts = self.SpatialSystem.FindPath(selfPos, finalDest);
                    long t2 = TimeUtility.GetElapsedTimeUs();

                    long elapsedTimeUs = t2 - t1;
                }
                else
                {
                    pts = new List<Vector3>();
                    pts.Add(selfPos);
                    pts.Add(finalDest);
                }
                // With two or more points, the path is set from pts[0] with index 1, and the unit
                // turns toward the current waypoint and broadcasts. With fewer points, the unit is
                // left stopped.
                if (2 <= pts.Count)
                {
                    //添加怪当前位置作为目的地
                    pathData.SetPathPoints(pts[0], pts, 1);
                    Vector3 curPathPoint = pathData.CurPathPoint;
                    self.GetMovementStateInfo().TargetPosition = curPathPoint;
                    float yAngle = Geometry.GetYAngle(new Vector2(selfPos.X, selfPos.Z), new Vector2(curPathPoint.X, curPathPoint.Z));
                    self.GetMovementStateInfo().SetFaceDir(yAngle);
                    self.GetMovementStateInfo().SetMoveDir(yAngle);
                    self.GetMovementStateInfo().IsMoving = true;
                    NotifyUserMove(self);
                    return;
                }
                else
                {
                    //寻路失败
                    self.GetMovementStateInfo().IsMoving = false;
                    NotifyUserMove(self);
                    return;
                }
            }
            else
            {
                //不需要移动到最终目标
                self.GetMovementStateInfo().IsMoving = false;
                NotifyUserMove(self);
            }
        }
    }

    /// <summary>
    /// Gets or creates the user's AiData_UserSelf_General in AiDatas, so all handlers share one
    /// per-user record across ticks.
    /// </summary>
    AiData_UserSelf_General _Data_Self(UserInfo srcUser)
    {
        AiData_UserSelf_General temp = srcUser.GetAiStateInfo().AiDatas.GetData<AiData_UserSelf_General>();
        if (null == temp)
        {
            temp = new AiData_UserSelf_General();
            srcUser.GetAiStateInfo().AiDatas.AddData<AiData_UserSelf_General>(temp);
        }
        return temp;
    }
}
}
