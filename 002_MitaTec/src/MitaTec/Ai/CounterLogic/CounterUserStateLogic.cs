/*
 * Drives a user's AI as a state machine whose handlers run each tick with the elapsed deltaTime. A
 * unit closes in on a target, strikes once it is within AttackRange, then waits in Idle and
 * re-engages a visible enemy after that attack. Handlers are bound per UserState and switch with
 * ChangeToState: the Pursuit state runs the range check and attack, Cast_Spell chases a live
 * target or a fixed point, and Following walks to TargetPos. Per-user data lives in
 * UserAiStateInfo and in an AiData_UserSelf_General that _Data_Self creates on demand, while the
 * interruptRegain field carries the attack range from one attack to the next engagement. Movement
 * goes through _MovebyPathFinding, which follows or rebuilds an AiPathData path and broadcasts
 * heading changes with NotifyUserMove.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using ScriptRuntime;

namespace MitaTec.Ai.CounterLogic
{
internal class CounterUserStateLogic : AbstractUserStateLogic
{
    /// <summary>
    /// Attack range saved when an attack fires, because AttackRange is zeroed then; Idle restores
    /// it into AttackRange when it re-engages, and only a value above zero lets Idle look for a
    /// target at all. It is kept on this logic object rather than in the user's UserAiStateInfo.
    /// </summary>
    float interruptRegain = 0;
    /// <summary>
    /// State names and handler names differ here: Following runs the walk-to-TargetPos handler
    /// StateProcess_Normal_Attack, and Pursuit runs the range-check-and-attack handler
    /// StateProcess_Normal_Following. Read the transitions below by state, not by handler name.
    /// </summary>
    protected override void OnInitStateHandlers()
    {
        SetStateHandler((int)UserState.UserState_Idle,              new UserAiStateHandler(StateProcess_Normal_Idle));
        SetStateHandler((int)UserState.UserState_Cast_Spell,        new UserAiStateHandler(StateProcess_Normal_CastSpell));
        SetStateHandler((int)UserState.UserState_Following,         new UserAiStateHandler(StateProcess_Normal_Attack));
        SetStateHandler((int)UserState.UserState_Pursuit,           new UserAiStateHandler(StateProcess_Normal_Following));
        SetStateHandler((int)UserState.UserState_DoMove,            new UserAiStateHandler(PC_DoMoveCommandState));
        SetStateHandler((int)UserState.UserState_DoPursuit,         new UserAiStateHandler(PC_DoPursuitCommandState));
    }

    /// <summary>
    /// Runs when the logic starts for a user: the current position becomes HomePos and the tick
    /// accumulator restarts from zero.
    /// </summary>
    protected override void OnStateLogicInit(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        info.HomePos = srcUser.GetMovementStateInfo().GetPosition3D();
        info.Time = 0;
    }

    /// <summary>
    /// Idle handler: it polls once more than 100 of deltaTime has built up, and re-engages only
    /// after an attack has fired (IsAttacked set and interruptRegain above zero); otherwise the
    /// unit stays idle.
    /// </summary>
    void StateProcess_Normal_Idle(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        info.Time += deltaTime;

        // Polling gate: Time collects deltaTime and is reset once it passes 100, so with ticks of
        // 40 the check runs on the third tick (at 120).
        if (info.Time > 100)
        {
            info.Time = 0;
            // 攻击的情况
            CharacterInfo target = null;
            if (info.IsAttacked)
            {
                if(interruptRegain > 0)
                {
                    // A remembered target must still be visible and alive. If it is gone, the id
                    // is dropped and the nearest enemy is taken instead. With Target at 0, no
                    // lookup happens and target stays null, so nothing changes.
                    if (info.Target > 0)
                    {
                        target = AiLogicUtility.GetSeeingLivingCharacterInfoHelper(srcUser, info.Target);
                        if (target == null)
                        {
                            info.Target = 0;
                            target = AiLogicUtility.GetNearstTargetHelper(srcUser, CharacterRelation.RELATION_ENEMY);
                        }
                    }
                    // Re-arming: the saved range goes back into AttackRange and IsAttacked is
                    // cleared, so the Pursuit handler checks range and attacks again.
                    if (target != null)
                    {
                        info.Time = 0;
                        info.Target = target.GetId();
                        info.IsAttacked = false;
                        info.AttackRange = interruptRegain;
                        interruptRegain = 0;
                        ChangeToState(srcUser, (int)UserState.UserState_Pursuit);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Bound to the Pursuit state. After more than 100 of accumulated time it measures the distance
    /// to the live target, or to TargetPos when the target can't be seen. It then either attacks
    /// and drops to Idle, or hands over to Cast_Spell to close the distance. While IsAttacked is
    /// set it does nothing past the timer.
    /// </summary>
    void StateProcess_Normal_Following(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        info.Time += deltaTime;

        if (info.Time > 100)
        {
            AiData_UserSelf_General Idata = _Data_Self(srcUser);
            if (Idata != null)
            {
                // The elapsed slice is added to the per-user data time before Time restarts.
                Idata.Time += info.Time;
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
                // Squared distance is compared with the squared range, which avoids a square root:
                // AttackRange 5 gives 25, so a target 4 away (16) is attacked and one 6 away (36)
                // is not.
                float distance = Geometry.DistanceSquare(currentPos, targetPos);
                if (!info.IsAttacked)
                {
                    if (distance < farrange * farrange)
                    {
                        Idata.Time = 0;
                        // The range is parked in interruptRegain and AttackRange is zeroed, so
                        // this attack fires once and Idle restores the range later.
                        interruptRegain = info.AttackRange;
                        info.AttackRange = 0;
                        info.IsAttacked = true;
                        // Face and move direction are set to the XZ-plane yaw toward the target
                        // before stopping, so the stop notice carries the attack heading.
                        float yAngle = Geometry.GetYAngle(new Vector2(currentPos.X, currentPos.Z), new Vector2(targetPos.X, targetPos.Z));
                        srcUser.GetMovementStateInfo().SetFaceDir(yAngle);
                        srcUser.GetMovementStateInfo().SetMoveDir(yAngle);
                        // A live target raises the OnUserStartAttack event with its position.
                        // Attacking a bare TargetPos sends a skill notice with id 1 instead and
                        // clears IsAttacked, so Idle will not re-engage from that attack.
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
                            info.IsAttacked = false;
                        }
                        

                        // Stop, broadcast the stop and drop the stored path, so the next movement
                        // state replans from the current position.
                        srcUser.GetMovementStateInfo().StopMove();
                        NotifyUserMove(srcUser);
                        info.Time = 0;
                        Idata.FoundPath.Clear();
                        ChangeToState(srcUser, (int)UserState.UserState_Idle);
                    }
                    else
                    {
                        //如果目标不在范围内，返回跟随状态
                        srcUser.GetMovementStateInfo().StopMove();
                        NotifyUserMove(srcUser);
                        info.Time = 0;
                        info.IsAttacked = false;
                        Idata.FoundPath.Clear();
                        // Out of range: Cast_Spell takes over the chase, starting from the path
                        // cleared just above.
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
    /// Bound to the Following state. It paths toward TargetPos on every tick, with no 100 gate,
    /// until it is within 0.1 of that point. It then stops and resets Target, TargetPos, the timers
    /// and the path before going Idle.
    /// </summary>
    void StateProcess_Normal_Attack(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
    {
        if (srcUser.IsDead()) return;
        UserAiStateInfo info = srcUser.GetAiStateInfo();
        AiData_UserSelf_General data = _Data_Self(srcUser);
        Vector3 desPos = info.TargetPos;
        Vector3 curPos = srcUser.GetMovementStateInfo().GetPosition3D();
        if (null != data && !(_IsReachDestination(curPos, desPos)))
        {
            // A changed TargetPos discards the old path, so _MovebyPathFinding plans a fresh one
            // toward the new point.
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
            info.Target = 0;
            info.TargetPos = Vector3.Zero;
            data.Time = 0;
            data.FoundPath.Clear();
            ChangeToState(srcUser, (int)UserState.UserState_Idle);
        }
    }
    /// <summary>
    /// Bound to Cast_Spell: it closes in until the target is in range, then switches to Pursuit,
    /// which does the attack. With a Target id it chases that living character (visibility not
    /// required) using AttackRange minus 1; with no id it heads to TargetPos using the full range.
    /// </summary>
    void StateProcess_Normal_CastSpell(UserInfo srcUser, AiCommandDispatcher cmdDispatcher, long deltaTime)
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
                    // The range here is one unit less than the one Pursuit tests: AttackRange 5
                    // gives 4, squared 16, so a target 4.5 away (20.25) is still chased.
                    float farrange = info.AttackRange -1;
                    Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
                    Vector3 currentPos = srcUser.GetMovementStateInfo().GetPosition3D();
                    float distance = Geometry.DistanceSquare(currentPos, targetPos);
                    //在攻击范围建内就攻击
                    if (distance < farrange * farrange)
                    {
                        // The range test runs every tick. On success the moving flag is cleared
                        // and the state switches before the move notice goes out.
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
                        // Out of range, re-targeting and path steps happen only once more than 100
                        // of time has accumulated.
                        if (info.Time > 100)
                        {
                            info.Time = 0;
                            // An enemy user within 3 units takes priority. If one is found that
                            // differs from the current target, this tick only switches Target, and
                            // the chase toward it starts next tick. Otherwise the unit keeps
                            // pathing to the current target's position.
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
                    }
                    
                }
                else
                {
                    //没有可吸收目标，返回空闲状态
                    srcUser.GetMovementStateInfo().StopMove();
                    // The target can no longer be found alive: stop, clear the timers and path,
                    // and fall back to Idle, leaving the Target id set.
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
                // No target id: the destination is the fixed TargetPos and the full AttackRange
                // applies.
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

    /// <summary>
    /// Player-issued move and pursuit commands are handed to the shared AiLogicUtility routines,
    /// with this logic object passed along.
    /// </summary>
    void PC_DoMoveCommandState(UserInfo srcUser, AiCommandDispatcher outputCmdDispatcher, long deltaTime)
    {
        AiLogicUtility.DoMoveCommandState(srcUser, outputCmdDispatcher, deltaTime, this);
    }

    void PC_DoPursuitCommandState(UserInfo srcUser, AiCommandDispatcher outputCmdDispatcher, long deltaTime)
    {
        AiLogicUtility.DoPursuitCommandState(srcUser, outputCmdDispatcher, deltaTime, this);
    }

    /// <summary>
    /// True when the two points are within 0.1 of each other (squared distance at most 0.01).
    /// </summary>
    bool _IsReachDestination(Vector3 p1, Vector3 p2)
    {
        bool rslt = false;
        float distsq = Geometry.DistanceSquare(p1, p2);
        if (distsq <= 0.01f)
        {
            rslt = true;
        }
        return rslt;
    }

    /// <summary>
    /// 寻找打断技能目标
    /// </summary>
    /// <param name="srcUser"></param>
    /// <returns></returns>
    CharacterInfo _FindInterruptTarget(UserInfo srcUser)
    {
        // Returns the first living enemy user within 3 units in the order of the scene's user
        // list, which need not be the nearest; only users are scanned. The next node is read
        // before the filters, so each continue moves on.
        float interruptTargetRange = 3.0f;
        LinkedListDictionary<int, UserInfo> userDict = srcUser.SceneContext.UserManager.Users;
        LinkedListNode<UserInfo> node = userDict.FirstValue;
        while (node != null)
        {
            UserInfo player = node.Value;
            node = node.Next;
            if (player == null || player.IsDead()) continue;
            if (CharacterInfo.GetRelation(srcUser, player) != CharacterRelation.RELATION_ENEMY) continue;
            // Squared distances are compared, so the 3-unit radius becomes 9.
            if (Geometry.DistanceSquare(srcUser.GetMovementStateInfo().GetPosition3D(), player.GetMovementStateInfo().GetPosition3D()) > interruptTargetRange * interruptTargetRange)
            {
                continue;
            }
            return player;
        }
        return null;
    }

    /// <summary>
    /// 从路径点移动
    /// </summary>
    /// <param name="outerSelfUser"></param>
    /// <param name="pathData"></param>
    /// <param name="destPos"></param>
    /// <param name="deltaTime"></param>
    private void _MovebyPathFinding(UserInfo outerSelfUser, AiPathData pathData, Vector3 destPos, long deltaTime)
    {
        // Takes one step along the stored path. While the current waypoint is unreached, it only
        // re-sends a move notice when the heading changes. On reaching a waypoint it advances to
        // the next one. When the path is empty or used up, it builds a new one to destPos: a
        // straight segment if destPos is passable, otherwise a FindPath route.
        UserInfo self = outerSelfUser;
        UserAiStateInfo info = self.GetAiStateInfo();
        // Without path storage there is nothing to follow, so the call does nothing.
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
                // The heading is compared first, so an unchanged direction sends no further
                // NotifyUserMove on each tick.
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
                // After advancing, the unit turns straight to the next waypoint and notifies
                // without the heading check.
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
        // Replanning runs when there was no path on entry or the last waypoint was just passed;
        // the old path is cleared first.
        if (false == pathExist || false == curPathExist)
        {
            pathData.Clear();

            Vector3 finalDest = destPos;
            bool needMoveToFinalDest = true;//还要移动到最终目标
            if (needMoveToFinalDest)
            {
                List<Vector3> pts = null;
                // A passable destination gets a direct two-point path from the current position;
                // otherwise the spatial system searches for a route.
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
                // With at least two points, pts[0] is passed as the start and 1 as the index, and
                // the unit turns toward the resulting current waypoint. With fewer points,
                // movement stops and the stop is broadcast.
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
    /// Returns the user's AiData_UserSelf_General from its AiDatas container, creating and
    /// registering one on first use, so every handler shares one record per user across ticks.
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
