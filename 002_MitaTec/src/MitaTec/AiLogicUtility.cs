using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// What the AI logics share: finding targets among the scene's characters, walking a
    /// character toward a point, and the command states (move along way points, pursue the
    /// target, patrol a route) and the common idle and patrol states.
    /// </summary>
    public static class AiLogicUtility
    {
        // 视野（平方）
        private const float c_ViewRangeSquare = 15.0f * 15.0f;

        #region 目标
        /// <summary>
        /// The living character with this id in the character's scene, or null.
        /// </summary>
        public static CharacterInfo GetLivingCharacterInfoHelper(CharacterInfo srcObj, int id)
        {
            if (srcObj == null || srcObj.SceneContext == null)
            {
                return null;
            }
            CharacterInfo target = srcObj.SceneContext.GetCharacterInfoById(id);
            if (target != null && !target.IsDead())
            {
                return target;
            }
            return null;
        }

        /// <summary>
        /// The living character with this id, when it is within sight of the character.
        /// </summary>
        public static CharacterInfo GetSeeingLivingCharacterInfoHelper(CharacterInfo srcObj, int id)
        {
            CharacterInfo target = GetLivingCharacterInfoHelper(srcObj, id);
            if (target != null && Geometry.DistanceSquare(srcObj.GetMovementStateInfo().GetPosition3D(), target.GetMovementStateInfo().GetPosition3D()) <= c_ViewRangeSquare)
            {
                return target;
            }
            return null;
        }

        public static CharacterInfo GetNearstTargetHelper(CharacterInfo srcObj, CharacterRelation relation)
        {
            return GetNearstTargetHelper(srcObj, relation, AiTargetType.ALL);
        }

        /// <summary>
        /// The nearest living character in sight that stands in this relation to the character.
        /// </summary>
        public static CharacterInfo GetNearstTargetHelper(CharacterInfo srcObj, CharacterRelation relation, AiTargetType type)
        {
            CharacterInfo nearst = null;
            float minDistSqr = c_ViewRangeSquare;
            foreach (CharacterInfo obj in GetCandidates(srcObj, relation, type))
            {
                float distSqr = Geometry.DistanceSquare(srcObj.GetMovementStateInfo().GetPosition3D(), obj.GetMovementStateInfo().GetPosition3D());
                if (distSqr <= minDistSqr)
                {
                    minDistSqr = distSqr;
                    nearst = obj;
                }
            }
            return nearst;
        }

        /// <summary>
        /// One living character in sight, picked at random, that stands in this relation.
        /// </summary>
        public static CharacterInfo GetRandomTargetHelper(CharacterInfo srcObj, CharacterRelation relation, AiTargetType type)
        {
            List<CharacterInfo> list = new List<CharacterInfo>();
            foreach (CharacterInfo obj in GetCandidates(srcObj, relation, type))
            {
                if (Geometry.DistanceSquare(srcObj.GetMovementStateInfo().GetPosition3D(), obj.GetMovementStateInfo().GetPosition3D()) <= c_ViewRangeSquare)
                {
                    list.Add(obj);
                }
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list[Helper.Random.Next(list.Count)];
        }

        /// <summary>
        /// The target an action-driven npc picks: the nearest one in sight that stands in the
        /// relation.
        /// </summary>
        public static CharacterInfo GetTargetByTargetSelectType(NpcInfo npc, CharacterRelation relation, List<int> priorityQueue, int selectType)
        {
            return GetNearstTargetHelper(npc, relation, AiTargetType.ALL);
        }

        private static IEnumerable<CharacterInfo> GetCandidates(CharacterInfo srcObj, CharacterRelation relation, AiTargetType type)
        {
            if (srcObj == null || srcObj.SceneContext == null)
            {
                yield break;
            }
            SceneContextInfo scene = srcObj.SceneContext;
            if (scene.UserManager != null && (type == AiTargetType.USER || type == AiTargetType.ALL))
            {
                for (LinkedListNode<UserInfo> node = scene.UserManager.Users.FirstValue; node != null; node = node.Next)
                {
                    UserInfo user = node.Value;
                    if (user != null && user != srcObj && !user.IsDead() && CharacterInfo.GetRelation(srcObj, user) == relation)
                    {
                        yield return user;
                    }
                }
            }
            if (scene.NpcManager != null && (type == AiTargetType.NPC || type == AiTargetType.ALL))
            {
                for (LinkedListNode<NpcInfo> node = scene.NpcManager.Npcs.FirstValue; node != null; node = node.Next)
                {
                    NpcInfo npc = node.Value;
                    if (npc != null && npc != srcObj && !npc.IsDead() && npc.IsCombatNpc() && CharacterInfo.GetRelation(srcObj, npc) == relation)
                    {
                        yield return npc;
                    }
                }
            }
        }
        #endregion

        #region 技能
        /// <summary>
        /// The npc has the skill, it is out of its cooldown, and the target is alive.
        /// </summary>
        public static bool CanCastSkill(NpcInfo npc, int skillId, CharacterInfo target)
        {
            if (npc == null || target == null || target.IsDead() || skillId <= 0)
            {
                return false;
            }
            SkillInfo skill = npc.GetSkillStateInfo().GetSkillInfoById(skillId);
            if (skill == null)
            {
                return false;
            }
            return !skill.IsInCd(TimeUtility.GetLocalMilliseconds() / 1000.0f);
        }

        /// <summary>
        /// True when the target is nearer than the skill's shortest range.
        /// </summary>
        public static bool IsTooCloseToCastSkill(NpcInfo npc, CharacterInfo target, int skillId)
        {
            SkillInfo skill = npc.GetSkillStateInfo().GetSkillInfoById(skillId);
            if (skill == null || skill.ConfigData == null || target == null)
            {
                return false;
            }
            float distance = Geometry.Distance(npc.GetMovementStateInfo().GetPosition3D(), target.GetMovementStateInfo().GetPosition3D());
            return distance < skill.ConfigData.SkillRangeMin;
        }

        /// <summary>
        /// The skill slots the auto fight tries, in order.
        /// </summary>
        public static List<SkillCategory> GetUserCanCastCategory()
        {
            return s_UserCanCastCategory;
        }

        private static List<SkillCategory> s_UserCanCastCategory = new List<SkillCategory>
        {
            SkillCategory.kSkillA, SkillCategory.kSkillB, SkillCategory.kSkillC, SkillCategory.kSkillD, SkillCategory.kAttack,
        };
        #endregion

        #region 移动
        /// <summary>
        /// Walks the npc toward the point along the path kept in data (see HeadFor) and tells the
        /// world it moves.
        /// </summary>
        public static void PathToTargetWithoutObstacle(NpcInfo npc, AiPathData data, Vector3 pathTargetPos, long timeInterval, bool faceIsMoveDir, AbstractNpcStateLogic logic)
        {
            if (HeadFor(npc, data, pathTargetPos, faceIsMoveDir) && AbstractNpcStateLogic.OnNpcMove != null)
            {
                AbstractNpcStateLogic.OnNpcMove(npc);
            }
        }

        public static void PathToTargetWithoutObstacle(UserInfo user, AiPathData data, Vector3 pathTargetPos, long timeInterval, bool faceIsMoveDir, AbstractUserStateLogic logic)
        {
            if (HeadFor(user, data, pathTargetPos, faceIsMoveDir) && AbstractUserStateLogic.OnUserMove != null)
            {
                AbstractUserStateLogic.OnUserMove(user);
            }
        }

        private static bool HeadFor(CharacterInfo obj, AiPathData data, Vector3 pathTargetPos, bool faceIsMoveDir)
        {
            if (obj == null)
            {
                return false;
            }
            MovementStateInfo move = obj.GetMovementStateInfo();
            Vector3 point = pathTargetPos;
            if (data != null)
            {
                Vector3 pos = move.GetPosition3D();
                bool sameTarget = Geometry.IsSamePoint(data.TargetPos, pathTargetPos);
                if (sameTarget && data.HavePathPoint && data.IsReached(pos))
                {
                    data.UseNextPathPoint();
                }
                // A new way for a new target or a used-up one: straight when nothing is in the
                // way, otherwise the spatial system's way points around it, then the target.
                if (!sameTarget || !data.HavePathPoint)
                {
                    List<Vector3> points = new List<Vector3>();
                    if (obj.SpatialSystem != null && !obj.SpatialSystem.CanPass(obj.SpaceObject, pathTargetPos))
                    {
                        points.AddRange(obj.SpatialSystem.FindPath(pos, pathTargetPos));
                    }
                    points.Add(pathTargetPos);
                    data.SetPathPoints(pathTargetPos, points, 0);
                }
                point = data.CurPathPoint;
            }
            float dir = Geometry.GetYAngle(move.GetPosition2D(), new Vector2(point.X, point.Z));
            move.SetMoveDir(dir);
            if (faceIsMoveDir)
            {
                move.SetFaceDir(dir);
            }
            move.TargetPosition = point;
            move.IsMoving = true;
            return true;
        }

        /// <summary>
        /// A point the distance away from the target, straight away from it or, when that way is
        /// blocked, turned by 45 degree steps to either side; false when every way is blocked.
        /// </summary>
        public static bool GetEscapeTargetPos(NpcInfo npc, CharacterInfo target, float distance, ref Vector3 escapePos)
        {
            if (npc == null || target == null)
            {
                return false;
            }
            Vector3 cur = npc.GetMovementStateInfo().GetPosition3D();
            Vector3 tgt = target.GetMovementStateInfo().GetPosition3D();
            float away = (cur.X == tgt.X && cur.Z == tgt.Z) ? npc.GetMovementStateInfo().GetFaceDir() : Geometry.GetYAngle(new Vector2(tgt.X, tgt.Z), new Vector2(cur.X, cur.Z));
            for (int i = 0; i < 8; ++i)
            {
                float dir = away + (float)(System.Math.PI / 4) * ((i + 1) / 2) * (i % 2 == 0 ? 1 : -1);
                Vector3 pos = new Vector3(cur.X + distance * (float)System.Math.Sin(dir), cur.Y, cur.Z + distance * (float)System.Math.Cos(dir));
                if (npc.SpatialSystem == null || npc.SpatialSystem.CanPass(npc.SpaceObject, pos))
                {
                    escapePos = pos;
                    return true;
                }
            }
            return false;
        }

        private static bool IsReached(CharacterInfo obj, Vector3 pos)
        {
            Vector3 cur = obj.GetMovementStateInfo().GetPosition3D();
            float dx = cur.X - pos.X;
            float dz = cur.Z - pos.Z;
            return dx * dx + dz * dz <= 0.25f;
        }
        #endregion

        #region 命令状态
        /// <summary>
        /// Walks the way points of the move command one after another; after the last one the
        /// npc stops and goes idle.
        /// </summary>
        public static void DoMoveCommandState(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractNpcStateLogic logic)
        {
            AiData_ForMoveCommand data = npc.GetAiStateInfo().AiDatas.GetData<AiData_ForMoveCommand>();
            if (StepMoveCommand(npc, data))
            {
                if (AbstractNpcStateLogic.OnNpcMove != null)
                {
                    AbstractNpcStateLogic.OnNpcMove(npc);
                }
            }
            else
            {
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
            }
        }

        public static void DoMoveCommandState(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractUserStateLogic logic)
        {
            AiData_ForMoveCommand data = user.GetAiStateInfo().AiDatas.GetData<AiData_ForMoveCommand>();
            if (StepMoveCommand(user, data))
            {
                if (AbstractUserStateLogic.OnUserMove != null)
                {
                    AbstractUserStateLogic.OnUserMove(user);
                }
            }
            else
            {
                user.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
            }
        }

        /// <summary>
        /// Returns false once the command is done (or there is none), with the character stopped.
        /// </summary>
        private static bool StepMoveCommand(CharacterInfo obj, AiData_ForMoveCommand data)
        {
            if (data == null || data.IsFinish || data.WayPoints == null)
            {
                obj.GetMovementStateInfo().IsMoving = false;
                return false;
            }
            while (data.Index < data.WayPoints.Count && IsReached(obj, data.WayPoints[data.Index]))
            {
                ++data.Index;
            }
            if (data.Index >= data.WayPoints.Count)
            {
                data.IsFinish = true;
                obj.GetMovementStateInfo().IsMoving = false;
                return false;
            }
            return HeadFor(obj, null, data.WayPoints[data.Index], true);
        }

        /// <summary>
        /// Chases the AI's target while it lives; without one the npc stops and goes idle.
        /// </summary>
        public static void DoPursuitCommandState(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractNpcStateLogic logic)
        {
            CharacterInfo target = GetLivingCharacterInfoHelper(npc, npc.GetAiStateInfo().Target);
            if (target == null)
            {
                npc.GetMovementStateInfo().IsMoving = false;
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
                return;
            }
            AiData_ForPursuitCommand data = GetOrAdd<AiData_ForPursuitCommand>(npc.GetAiStateInfo().AiDatas);
            PathToTargetWithoutObstacle(npc, data.FoundPath, target.GetMovementStateInfo().GetPosition3D(), deltaTime, true, logic);
        }

        public static void DoPursuitCommandState(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractUserStateLogic logic)
        {
            CharacterInfo target = GetLivingCharacterInfoHelper(user, user.GetAiStateInfo().Target);
            if (target == null)
            {
                user.GetMovementStateInfo().IsMoving = false;
                user.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
                return;
            }
            AiData_ForPursuitCommand data = GetOrAdd<AiData_ForPursuitCommand>(user.GetAiStateInfo().AiDatas);
            PathToTargetWithoutObstacle(user, data.FoundPath, target.GetMovementStateInfo().GetPosition3D(), deltaTime, true, logic);
        }

        /// <summary>
        /// Walks the patrol command's route point by point; a looping route starts over, any other
        /// ends idle.
        /// </summary>
        public static void DoPatrolCommandState(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractNpcStateLogic logic)
        {
            AiData_ForPatrolCommand data = npc.GetAiStateInfo().AiDatas.GetData<AiData_ForPatrolCommand>();
            if (data == null || !StepPatrol(npc, data.PatrolPath, data.FoundPath, data.IsLoopPatrol, deltaTime, logic))
            {
                npc.GetMovementStateInfo().IsMoving = false;
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
            }
        }

        /// <summary>
        /// Idle: looks for the nearest enemy in sight; one found becomes the target and the npc
        /// pursues it.
        /// </summary>
        public static void CommonIdleHandler(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractNpcStateLogic logic)
        {
            if (npc.IsDead())
            {
                return;
            }
            CharacterInfo target = GetNearstTargetHelper(npc, CharacterRelation.RELATION_ENEMY);
            if (target != null)
            {
                npc.GetAiStateInfo().Target = target.GetId();
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Pursuit);
            }
        }

        public static void CommonIdleHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractUserStateLogic logic)
        {
            if (user.IsDead())
            {
                return;
            }
            CharacterInfo target = GetNearstTargetHelper(user, CharacterRelation.RELATION_ENEMY);
            if (target != null)
            {
                user.GetAiStateInfo().Target = target.GetId();
                user.GetAiStateInfo().ChangeToState((int)AiStateId.Pursuit);
            }
        }

        /// <summary>
        /// Patrol: walks the npc's patrol route until an enemy comes into sight, which it then
        /// pursues.
        /// </summary>
        public static void CommonPatrolHandler(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime, AbstractNpcStateLogic logic)
        {
            if (npc.IsDead())
            {
                return;
            }
            CharacterInfo target = GetNearstTargetHelper(npc, CharacterRelation.RELATION_ENEMY);
            if (target != null)
            {
                npc.GetAiStateInfo().Target = target.GetId();
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Pursuit);
                return;
            }
            AiData_ForPatrol data = GetOrAdd<AiData_ForPatrol>(npc.GetAiStateInfo().AiDatas);
            if (!StepPatrol(npc, data.PatrolPath, data.FoundPath, data.IsLoopPatrol, deltaTime, logic))
            {
                npc.GetMovementStateInfo().IsMoving = false;
                npc.GetAiStateInfo().ChangeToState((int)AiStateId.Idle);
            }
        }

        /// <summary>
        /// The npc's patrol route from its ai parameters: AiParam[1] holds the points ("x y z",
        /// separated by '|'), AiParam[3] "1" makes the route loop.
        /// </summary>
        public static void InitPatrolData(NpcInfo npc, AbstractNpcStateLogic logic)
        {
            NpcAiStateInfo info = npc.GetAiStateInfo();
            AiData_ForPatrol data = GetOrAdd<AiData_ForPatrol>(info.AiDatas);
            List<Vector3> points = new List<Vector3>();
            if (!string.IsNullOrEmpty(info.AiParam[1]))
            {
                foreach (string text in info.AiParam[1].Split('|'))
                {
                    Vector3 pos = Converter.ConvertVector3D(text);
                    if (pos != Vector3.Zero)
                    {
                        points.Add(pos);
                    }
                }
            }
            data.IsLoopPatrol = info.AiParam[3] == "1";
            if (points.Count > 0)
            {
                data.PatrolPath.SetPathPoints(points[points.Count - 1], points, 0);
            }
        }

        private static bool StepPatrol(NpcInfo npc, AiPathData patrolPath, AiPathData foundPath, bool isLoop, long deltaTime, AbstractNpcStateLogic logic)
        {
            if (patrolPath.HavePathPoint && patrolPath.IsReached(npc.GetMovementStateInfo().GetPosition3D()))
            {
                patrolPath.UseNextPathPoint();
                if (!patrolPath.HavePathPoint && isLoop)
                {
                    patrolPath.Restart();
                }
            }
            if (!patrolPath.HavePathPoint)
            {
                return false;
            }
            PathToTargetWithoutObstacle(npc, foundPath, patrolPath.CurPathPoint, deltaTime, true, logic);
            return true;
        }

        private static T GetOrAdd<T>(TypedDataCollection datas) where T : class, new()
        {
            T data = datas.GetData<T>();
            if (data == null)
            {
                data = new T();
                datas.AddData(data);
            }
            return data;
        }
        #endregion
    }
}
