/*
 * Two auto-fight state machines drive the local player's character. Each registers its handlers
 * per state id and fills a shared per-user data object on init. On each tick the character either
 * searches for the nearest enemy from the idle state, or chases and casts skills at the remembered
 * target in the combat state. Idle switches to combat when an enemy is found, and combat switches
 * back when the target is no longer living. Between fights the character walks to the waypoint for
 * the current combat stage, when one exists; OnCombatStageChanged sets that stage. The second
 * class picks and queues skills differently and skips the pause and joystick checks.
 */
namespace MitaTec {
	using System;
	using System.Collections.Generic;
	using ScriptRuntime;

    /// <summary>
    /// Skills are gated by a per-user interval. After a non-normal-attack skill is pushed, only the
    /// normal attack is considered until UseSkillInterval has passed. A special skill is only
    /// pushed while no other special skill is waiting in the controller's buffer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class AiLogic_UserSelf_Autofight:AbstractUserStateLogic {
		/// <summary>
		/// The idle handler moves to state 3 and the combat handler returns to state 1, so those
		/// numbers must match these registrations.
		/// </summary>
		protected override void OnInitStateHandlers() {
			SetStateHandler(1, IdleHandler);
			SetStateHandler(3, CombatHandler);
			SetStateHandler(11, MoveCommandHandler);
			SetStateHandler(13, PursuitCommandHandler);
			SetStateHandler(12, PatrolCommandHandler);
        }
		/// <summary>
		/// Stores the start position as HomePos, resets the shared tick timer, and loads the
		/// scene's waypoints into StageHomePos.
		/// </summary>
		protected override void OnStateLogicInit(UserInfo user , AiCommandDispatcher aiCmdDispatcher , long deltaTime) {
			UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
			aiStateInfo.HomePos = user.GetMovementStateInfo().GetPosition3D();
			aiStateInfo.Time = 0;
			AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data)
			{
				SceneWaypointConfig scene = SceneWaypointConfigProvider.Instance.GetSceneWaypointConfig(aiStateInfo.SceneId);
				if (null != scene)
				{
					// WayPoints is a flat list of coordinates read three at a time as x, y, z, so
					// six values become two points. Each step reads i+1 and i+2, so the count is
					// expected to be a multiple of three. Points are appended to the existing
					// list, not replacing it.
					for (int i = 0; i < scene.WayPoints.Count; i += 3)
						data.StageHomePos.Add( new Vector3(scene.WayPoints[i],scene.WayPoints[i+1],scene.WayPoints[i+2]));
				}
			}
		}
		/// <summary>
		/// A dead user drops its target and does nothing. During a pause window, or while the
		/// joystick is moving, the AI stays passive. Otherwise the enemy search runs only after
		/// Time has accumulated past 100 ms.
		/// </summary>
		private void IdleHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
			if (user.IsDead()) {
				aiStateInfo.Target = 0;
				return;
			}
			// Example: PauseStartTime 1000 and PauseTime 500 keep the handler passive until local
			// time reaches 1500.
			if (TimeUtility.GetLocalMilliseconds() - aiStateInfo.PauseStartTime < aiStateInfo.PauseTime)
				return;
			if (aiStateInfo.IsJoyStickMoving)
				return;
			user.IsUnderControl();
            AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data)
			{
				// Time accumulates each tick and resets once it passes 100. With 40 ms ticks the
				// search runs on every third tick, because 120 > 100.
				aiStateInfo.Time += deltaTime;
				if (aiStateInfo.Time > 100L) {
					aiStateInfo.Time = 0;
					CharacterInfo target = AiLogicUtility.GetNearstTargetHelper(user, CharacterRelation.RELATION_ENEMY, AiTargetType.ALL);
					if (target != null) {
						// Movement is stopped and broadcast before switching to state 3, so the
						// combat handler starts from a standing character.
						aiStateInfo.Target = target.GetId();
						user.GetMovementStateInfo().IsMoving = false;
						NotifyUserMove(user);
						aiStateInfo.Time = 0;
						ChangeToState(user , 3);
					} else {
						// With no enemy, the pending skill cache is cleared and the character
						// heads for the current stage's home point. If CurCombatStage indexes past
						// the loaded waypoints, it simply stops.
						NotifyClearUserSkillCache(user);
						if (null != data )
						{
							if ( data.StageHomePos.Count > data .CurCombatStage ) {
								Vector3 point = data.StageHomePos[data .CurCombatStage];
								Vector3 myPos = user.GetMovementStateInfo().GetPosition3D();
								// This is a squared distance, so the character counts as arrived
								// within 2 units.
								if (Geometry.DistanceSquare(point, myPos) > 4f) {
									// While a skill is active the character does not path. It only
									// turns toward the point, using X and Z as the ground plane.
									if (!user.GetSkillStateInfo().IsSkillActivated()) {
										AiLogicUtility.PathToTargetWithoutObstacle(user, data.FoundPath, point, 100L, true,this);
									} else {
										float angle = Geometry.GetYAngle(new Vector2(myPos.X, myPos.Z), new Vector2(point.X, point.Z));
										user.GetMovementStateInfo().SetWantFaceDir(angle);
										user.GetMovementStateInfo().SetFaceDir(angle);
										NotifyUserFace(user);
									}
								} else {
									user.GetMovementStateInfo().IsMoving = false;
									NotifyUserMove(user);
								}
							} else {
								user.GetMovementStateInfo().IsMoving = false;
								NotifyUserMove(user);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Each tick tries to cast first, then chooses movement. The character faces the target and
		/// stands still while a skill is active, paths toward it when farther than 4 units, and
		/// otherwise stops. A target the living-character lookup no longer returns sends the AI
		/// back to idle.
		/// </summary>
		private void CombatHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
			if (user.IsDead()) {
				aiStateInfo.Target = 0;
				return;
			}
			if (TimeUtility.GetLocalMilliseconds() - aiStateInfo.PauseStartTime < aiStateInfo.PauseTime)
				return;
			if (aiStateInfo.IsJoyStickMoving)
				return;
			// Unlike in idle, being under control here stops movement and ends the tick.
			if (user.IsUnderControl()) {
				user.GetMovementStateInfo().IsMoving = false;
				return;
			}
            AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data)
			{
				CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(user, aiStateInfo.Target);
				if (target != null) {
					float maxAttackDist = user.GetActualProperty().AttackRange;
					float maxChaseDist = user.GohomeRange;
					Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
					Vector3 userPos = user.GetMovementStateInfo().GetPosition3D();
					float distToTarget = Geometry.DistanceSquare(userPos, targetPos);
					float distToHome = Geometry.DistanceSquare(userPos, aiStateInfo.HomePos);
					// Casting comes before the movement choice. A skill that becomes active this
					// tick therefore makes the branch below face the target instead of pathing.
					TryCastSkill(user, target, distToTarget);
					if (user.GetSkillStateInfo().IsSkillActivated()) {
						float angle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
						user.GetMovementStateInfo().SetWantFaceDir(angle);
						user.GetMovementStateInfo().SetFaceDir(angle);
						NotifyUserFace(user);
						user.GetMovementStateInfo().IsMoving = false;
					} else if (distToTarget > 16f) {
						aiStateInfo.Time += deltaTime;
						if (aiStateInfo.Time > 100L) {
							aiStateInfo.Time = 0;
							AiLogicUtility.PathToTargetWithoutObstacle(user, data.FoundPath, targetPos, 100L, true,this);
						}
					} else {
						user.GetMovementStateInfo().IsMoving = false;
						NotifyUserMove(user);
					}
				} else {
					user.GetMovementStateInfo().IsMoving = false;
					NotifyUserMove(user);
					// Resetting Time makes the idle handler wait a full 100 ms before its first
					// search.
					aiStateInfo.Time = 0;
					ChangeToState(user , 1);
				}
			}
		}
		/// <summary>
		/// The stage index selects which StageHomePos entry the idle handler returns to.
		/// </summary>
		public override void OnCombatStageChanged(UserInfo user , int stage) {
			AiData_UserSelf_Autofight data = GetAiData(user );
			if (null != data ) {
				data .CurCombatStage = stage;
			}
		}
		/// <summary>
		/// Returns true when it continued a combo or found a castable category, even if the push
		/// itself was refused. The random category is chosen first so the combo check below can see
		/// whether a normal attack was picked.
		/// </summary>
		private bool TryCastSkill(UserInfo user , CharacterInfo target , float sqrDistance) {
			if (user  == null || target == null) {
				return false;
			}
			AiData_UserSelf_Autofight data = GetAiData(user );
			if ( null == data ) {
				return false;
			}
			float yAngle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
			float fTargetDist = (float)System.Math.Sqrt(sqrDistance);
			float locateTimeInSecond = TimeUtility.GetLocalMilliseconds() / 1000.0f;
			int skillId = GetCastableSkillCategory(user, fTargetDist);
			// Combo continuation applies while a skill with a follow-up (NextSkillId > 0) is
			// running. The same category is pushed again if the current skill is not a normal
			// attack, or is a normal attack whose id differs from its category head, or a normal
			// attack was picked anyway.
			if (user.GetSkillStateInfo().IsSkillActivated()) {

				SkillInfo skillInfo = user.GetSkillStateInfo().GetCurSkillInfo();
				if (skillInfo != null) {
					SkillNode head = user.SkillController.GetHead(skillInfo.Category);
					// 如果连击不一样，也要插入
					if (head != null) {
						if (skillInfo.Category != SkillCategory.kAttack || skillInfo.SkillId != head.SkillId || skillId == (int)SkillCategory.kAttack) {
							if (skillInfo.NextSkillId > 0 && user.SkillController.AutoFightCanPushSkill(skillInfo.Category) && !IsExistNoAttackSkillInBuffer(user)) {
								ExeSkill(user, target, (int)skillInfo.Category);
								return true;
							}
						}
					}
				}
			}

			// During an active skill, the category is queued only when current skill info exists.
			// In both cases it is queued only when the controller accepts it and no special skill
			// is already buffered.
			if (-1 != skillId) {
				if (user.GetSkillStateInfo().IsSkillActivated()) {
					SkillInfo skillInfo = user.GetSkillStateInfo().GetCurSkillInfo();
					if (skillInfo != null && user.SkillController.AutoFightCanPushSkill((SkillCategory)skillId) && !IsExistNoAttackSkillInBuffer(user) ) {
						ExeSkill(user, target, skillId);
					}
				} else {
					if (user.SkillController.AutoFightCanPushSkill((SkillCategory)skillId) && !IsExistNoAttackSkillInBuffer(user) ) {
						ExeSkill(user, target, skillId);
					}
				}
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns a category as an int, or -1. Special categories compete only after the interval
		/// since LastUseSkillTime has passed. Each needs a head node whose skill is off cooldown,
		/// within its min and max range of the real (not squared) distance, and affordable with the
		/// user's energy.
		/// </summary>
		private int GetCastableSkillCategory(UserInfo user, float targetDistance) {
			if (user == null) {
				return -1;
			}
			AiData_UserSelf_Autofight data = GetAiData(user);
			if ( null == data ) {
				return -1;
			}
			bool bSkillExe = ( TimeUtility.GetLocalMilliseconds() - data.LastUseSkillTime > data.UseSkillInterval);
			List<int> canCastSkillList = new List<int>();
			int beginCategory = (int)SkillCategory.kAttack;
            int endCategory = (int)SkillCategory.kSkill4;
			float locateTimeInSecond = TimeUtility.GetLocalMilliseconds() / 1000.0f;
			if (bSkillExe) {
				// Walks the enum by integer value from kAttack to kSkill4, so the categories
				// between them must be contiguous.
				for (int i = beginCategory; i <= endCategory; ++i) {
					// The normal attack is left out of this pass; it is only considered below
					// when no special skill can be cast.
					if ((int)SkillCategory.kAttack != i) {
						SkillNode head = user.SkillController.GetHead((SkillCategory)i);
						if (head != null) {
							SkillInfo skillInfoAttack2 = user.GetSkillStateInfo().GetSkillInfoById(head.SkillId);
							if (skillInfoAttack2 != null && !skillInfoAttack2.IsInCd(locateTimeInSecond) &&
								 skillInfoAttack2.ConfigData.SkillRangeMax >= targetDistance && skillInfoAttack2.ConfigData.SkillRangeMin <= targetDistance
								 && skillInfoAttack2.ConfigData.CostEnergy <= user.Energy) {
								canCastSkillList.Add(i);
							}
						}
					}
				}
			}
			// The normal attack is only a fallback, held to the same cooldown, range and energy
			// rules.
			if (canCastSkillList.Count == 0) {
				SkillNode head = user.SkillController.GetHead(SkillCategory.kAttack);
				if (head != null) {
					SkillInfo skillInfoAttack = user.GetSkillStateInfo().GetSkillInfoById(head.SkillId);
					if (skillInfoAttack != null && !skillInfoAttack.IsInCd(locateTimeInSecond) &&
						 skillInfoAttack.ConfigData.SkillRangeMax >= targetDistance && skillInfoAttack.ConfigData.SkillRangeMin <= targetDistance
						 && skillInfoAttack.ConfigData.CostEnergy <= user.Energy) {
						canCastSkillList.Add((int)SkillCategory.kAttack);
					}
				}
			}

			// Uniform random pick: with three candidates, Next(3) gives index 0, 1 or 2.
			int count = canCastSkillList.Count;
			if (count > 0) {
				return canCastSkillList[Helper.Random.Next(count)];
			}

			return -1;
		}
		/// <summary>
		/// Only non-normal-attack pushes stamp LastUseSkillTime, which starts the interval gate in
		/// GetCastableSkillCategory. The character is turned toward the target, and the controller
		/// cache is cleared before the skill is pushed at the target's current position.
		/// </summary>
		private void ExeSkill(UserInfo user , CharacterInfo target , int category) {
			if (user == null || target == null) {
				return;
			}
			AiData_UserSelf_Autofight data = GetAiData(user );
			if (null == data) {
				return;
			}
			if ( (int)(SkillCategory.kAttack) != category) {
				data .LastUseSkillTime = TimeUtility.GetLocalMilliseconds();
			}
			float yAngle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
			user.GetMovementStateInfo().SetWantFaceDir(yAngle);
			user.GetMovementStateInfo().SetFaceDir(yAngle);
			NotifyUserFace(user);
			user.SkillController.ClearCache();
			user.SkillController.PushSkill((SkillCategory)category, target.GetMovementStateInfo().GetPosition3D());
		}
		/// <summary>
		/// exist no attack skill in buffer
		/// </summary>
        private bool IsExistNoAttackSkillInBuffer(UserInfo user)
        {
            // Returns false for a null user or controller and for an empty buffer. Returns true as
            // soon as any waiting node is not a normal attack.
            bool bExist = false;
            if (user != null && user.SkillController != null)
            {
                List<SkillNode> pbuf = user.SkillController.GetWaiteSkillBuffer();
                for( int i = 0; i < pbuf.Count; ++ i )
                {
                    SkillNode node = pbuf[i];
                    if (node.Category != SkillCategory.kAttack)
                    {
                        bExist = true;
                        break;
                    }
                }
            }
            return bExist;
        }
		private void MoveCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			AiLogicUtility.DoMoveCommandState(user, aiCmdDispatcher, deltaTime,this);
		}

		private void PursuitCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			AiLogicUtility.DoPursuitCommandState(user, aiCmdDispatcher, deltaTime,this);
		}

		/// <summary>
		/// State 12 is registered but does nothing on a tick.
		/// </summary>
		private void PatrolCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
		}
        /// <summary>
        /// Creates and registers the data object on first use, so it never returns null. Every
        /// handler of this user sees the same StageHomePos, CurCombatStage, FoundPath and
        /// LastUseSkillTime.
        /// </summary>
        private AiData_UserSelf_Autofight GetAiData(UserInfo user) {
			AiData_UserSelf_Autofight data = user.GetAiStateInfo().AiDatas.GetData<AiData_UserSelf_Autofight>();
			if ( null == data ) {
				data = new AiData_UserSelf_Autofight();
				user.GetAiStateInfo().AiDatas.AddData<AiData_UserSelf_Autofight>(data);
			}
			return data;
		}
	}

    /// <summary>
    /// Uses the same state layout and movement as the class above. Skills come from every category
    /// AiLogicUtility.GetUserCanCastCategory returns, with an extra auto-fight cooldown, no
    /// interval gate and no buffer check. Pauses and joystick input are not checked.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
	public class AiLogic_UserSelf_Autofight_AllSkill:AbstractUserStateLogic {
		protected override void OnInitStateHandlers() {
			SetStateHandler(1, IdleHandler);
			SetStateHandler(3, CombatHandler);
			SetStateHandler(11, MoveCommandHandler);
			SetStateHandler(13, PursuitCommandHandler);
			SetStateHandler(12, PatrolCommandHandler);
        }
		protected override void OnStateLogicInit(UserInfo user , AiCommandDispatcher aiCmdDispatcher , long deltaTime) {
            UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
            aiStateInfo.HomePos = user.GetMovementStateInfo().GetPosition3D();
            aiStateInfo.Time = 0;
            AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data) {
                SceneWaypointConfig scene = SceneWaypointConfigProvider.Instance.GetSceneWaypointConfig(aiStateInfo.SceneId);
				if (null != scene) {
					for (int i = 0; i < scene.WayPoints.Count; i += 3)
						data.StageHomePos.Add( new Vector3(scene.WayPoints[i],scene.WayPoints[i+1],scene.WayPoints[i+2]));
				}
			}
		}
		/// <summary>
		/// Same nearest-enemy search every 100 ms as the first class, without the pause or joystick
		/// early return.
		/// </summary>
		private void IdleHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
			if (user.IsDead()) {
				aiStateInfo.Target = 0;
				return;
			}
			user.IsUnderControl();
			AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data) {
				aiStateInfo.Time += deltaTime;
				if (aiStateInfo.Time > 100L) {
					aiStateInfo.Time = 0;
					CharacterInfo target = AiLogicUtility.GetNearstTargetHelper(user, CharacterRelation.RELATION_ENEMY, AiTargetType.ALL);
					if (target != null) {
						aiStateInfo.Target = target.GetId();
						user.GetMovementStateInfo().IsMoving = false;
						NotifyUserMove(user);
						aiStateInfo.Time = 0;
						ChangeToState(user, 3);
					} else {
						NotifyClearUserSkillCache(user);
						if (null != data) {
							if (data.StageHomePos.Count > data .CurCombatStage ) {
								Vector3 point = data.StageHomePos[data .CurCombatStage];
								Vector3 myPos = user.GetMovementStateInfo().GetPosition3D();
								if (Geometry.DistanceSquare(point, myPos) > 4f) {
									if (!user.GetSkillStateInfo().IsSkillActivated()) {
										AiLogicUtility.PathToTargetWithoutObstacle(user, data.FoundPath, point, 100L, true,this);
									} else {
										float angle = Geometry.GetYAngle(new Vector2(myPos.X, myPos.Z), new Vector2(point.X, point.Z));
										user.GetMovementStateInfo().SetWantFaceDir(angle);
										user.GetMovementStateInfo().SetFaceDir(angle);
										NotifyUserFace(user);
									}
								} else {
									user.GetMovementStateInfo().IsMoving = false;
									NotifyUserMove(user);
								}
							} else {
								user.GetMovementStateInfo().IsMoving = false;
								NotifyUserMove(user);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same movement rules as the first class's combat handler: face while a skill is active,
		/// path beyond 4 units (squared 16), otherwise stop. It returns to state 1 when the target
		/// is gone.
		/// </summary>
		private void CombatHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			UserAiStateInfo aiStateInfo = user.GetAiStateInfo();
			if (user.IsDead()) {
				aiStateInfo.Target = 0;
				return;
			}
			if (user.IsUnderControl()) {
				user.GetMovementStateInfo().IsMoving = false;
				return;
			}
			AiData_UserSelf_Autofight data = GetAiData(user);
			if ( null != data) {
				CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(user, aiStateInfo.Target);
				if (target != null) {
					float maxAttackDist = user.GetActualProperty().AttackRange;
					float maxChaseDist = user.GohomeRange;
					Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
					Vector3 userPos = user.GetMovementStateInfo().GetPosition3D();
					float distToTarget = Geometry.DistanceSquare(userPos, targetPos);
					float distToHome = Geometry.DistanceSquare(userPos, aiStateInfo.HomePos);
					TryCastSkill(user, target, distToTarget);
					if (user.GetSkillStateInfo().IsSkillActivated()) {
						float angle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
						user.GetMovementStateInfo().SetWantFaceDir(angle);
						user.GetMovementStateInfo().SetFaceDir(angle);
						NotifyUserFace(user);
						user.GetMovementStateInfo().IsMoving = false;
					} else if (distToTarget > 16f) {
						aiStateInfo.Time += deltaTime;
						if (aiStateInfo.Time > 100L) {
							aiStateInfo.Time = 0;
							AiLogicUtility.PathToTargetWithoutObstacle(user, data.FoundPath, targetPos, 100L, true,this);
						}
					} else {
						user.GetMovementStateInfo().IsMoving = false;
						NotifyUserMove(user);
					}
				} else {
					user.GetMovementStateInfo().IsMoving = false;
					NotifyUserMove(user);
					aiStateInfo.Time = 0;
					ChangeToState(user, 1);
				}
			}
		}
		public override void OnCombatStageChanged(UserInfo user, int stage) {
			AiData_UserSelf_Autofight data = GetAiData(user);
			if (null != data) {
				data.CurCombatStage = stage;
			}
		}
		/// <summary>
		/// Continues a running combo whenever the current skill has a follow-up and its category
		/// can be pushed. Otherwise it picks a random castable category and returns true whenever
		/// one was found.
		/// </summary>
		private bool TryCastSkill(UserInfo user, CharacterInfo target, float sqrDistance) {
			if (user == null || target == null) {
				return false;
			}
			float yAngle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
			float fTargetDist = (float)System.Math.Sqrt(sqrDistance);
			float locateTimeInSecond = TimeUtility.GetLocalMilliseconds() / 1000.0f;
			if (user.GetSkillStateInfo().IsSkillActivated()) {
				SkillInfo skillInfo = user.GetSkillStateInfo().GetCurSkillInfo();
				if (skillInfo != null  && skillInfo.NextSkillId > 0 &&  user.SkillController.AutoFightCanPushSkill(skillInfo.Category)) {
					ExeSkill(user, target, (int)skillInfo.Category);
					return true;
				}
			}
			int skillId = GetCastableSkillCategory(user, fTargetDist);
			if (-1 != skillId) {
				if (user.GetSkillStateInfo().IsSkillActivated()) {
						SkillInfo skillInfo = user.GetSkillStateInfo().GetCurSkillInfo();
						if (skillInfo != null && user.SkillController.AutoFightCanPushSkill((SkillCategory)(skillId)))
						{
							ExeSkill(user, target, skillId);
						}
				} else if (user.SkillController.AutoFightCanPushSkill((SkillCategory)(skillId))) {
					ExeSkill(user, target, skillId);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// A category qualifies when its head skill is off both the normal and the auto-fight
		/// cooldown, within min/max range of the real distance, and affordable. The normal attack
		/// gets no special ordering here.
		/// </summary>
		private int GetCastableSkillCategory(UserInfo user, float targetDistance) {
			if (user == null) {
				return -1;
			}
			List<int> canCastSkillList = new List<int>();
			float locateTimeInSecond = TimeUtility.GetLocalMilliseconds() / 1000.0f;
			foreach (var category in AiLogicUtility.GetUserCanCastCategory()) {
				{
					SkillNode head = user.SkillController.GetHead(category);
					if (head != null) {
						SkillInfo skillInfoAttack = user.GetSkillStateInfo().GetSkillInfoById(head.SkillId);
						if (skillInfoAttack != null && !skillInfoAttack.IsInCd(locateTimeInSecond)
							&& !skillInfoAttack.IsInAutoFightCd(locateTimeInSecond)
							 && skillInfoAttack.ConfigData.SkillRangeMax >= targetDistance && skillInfoAttack.ConfigData.SkillRangeMin <= targetDistance
							 && skillInfoAttack.ConfigData.CostEnergy <= user.Energy) {
							canCastSkillList.Add((int)category);
						}
					}
				}
			}

			int count = canCastSkillList.Count;
			if (count > 0) {
				return canCastSkillList[Helper.Random.Next(count)];
			}

			return -1;
		}
		/// <summary>
		/// Faces the target and pushes the category at the target's position, without clearing the
		/// cache or stamping LastUseSkillTime.
		/// </summary>
		private void ExeSkill(UserInfo user, CharacterInfo target, int category) {
			if (user == null || target == null) {
				return;
			}
			float yAngle = Geometry.GetYAngle(user.GetMovementStateInfo().GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
			user.GetMovementStateInfo().SetWantFaceDir(yAngle);
			user.GetMovementStateInfo().SetFaceDir(yAngle);
			NotifyUserFace(user);
			user.SkillController.PushSkill((SkillCategory)category, target.GetMovementStateInfo().GetPosition3D());
		}
		private void MoveCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			AiLogicUtility.DoMoveCommandState(user, aiCmdDispatcher, deltaTime,this);
		}

		private void PursuitCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
			AiLogicUtility.DoPursuitCommandState(user, aiCmdDispatcher, deltaTime,this);
		}

		private void PatrolCommandHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime) {
		}
		/// <summary>
		/// Same lazy creation as in the first class, using the same data type.
		/// </summary>
		private AiData_UserSelf_Autofight GetAiData(UserInfo user) {
			AiData_UserSelf_Autofight data = user.GetAiStateInfo().AiDatas.GetData<AiData_UserSelf_Autofight>();
			if ( null == data ) {
				data = new AiData_UserSelf_Autofight();
				user.GetAiStateInfo().AiDatas.AddData<AiData_UserSelf_Autofight>(data );
			}
			return data;
		}
	}
}
