/*
 * Drives an NPC's fighting behaviour through a state machine of wait, battle, laugh, walk and
 * command states, with configured actions run inside the laugh state. Per-NPC data sits in an
 * AiData_Npc_ActionDrive that GetAiData fetches or creates, and OnStateLogicInit fills it once
 * from the AiConfig whose id is in AiParam[2]. Each tick in the laugh state, UpdateActiveAction
 * either runs the update handler for the current action's AiActionType or picks a new action, then
 * runs its start handler. The new action comes first from the pending ActionStack and otherwise
 * from the first entry in Actions whose conditions hold. OnEvent ends the current action and loads
 * the stack with the actions for that event. An action type with no registered handler is skipped
 * without error.
 */
using System;
using System.Collections.Generic;
using ScriptRuntime;
using MitaTec;

namespace NpcAi {
/// <summary>
/// All per-NPC state is passed in or reached through the NpcInfo, so one instance can serve many
/// NPCs; only the handler tables below live on the instance.
/// </summary>
internal class NpcActionDriveLogic : MitaTec.AbstractNpcStateLogic{
		/// <summary>
		/// Maps AiActionType to the routine run once when an action becomes active; type 4 uses the
		/// skill variant that resets its combo.
		/// </summary>
		private Dictionary<int, ActionStartHandler> m_ActionStartHandlers;
		private Dictionary<int, ActionUpdateHandler> m_ActionUpdateHandlers;
		/// <summary>
		/// GetEventHandler reads this table and returns null for any type without an entry.
		/// </summary>
		private Dictionary<int, ActionEventHandler> m_ActionEventHandlers;
		/// <summary>
		/// LaughHandler raises event 1 when control time runs past MaxControlTime, and event 2 when
		/// the gfx state turns from active to controlled; any other id only stops the current
		/// action and lets normal selection resume.
		/// </summary>
		public override void OnEvent(NpcInfo npc, int eventId, CharacterInfo target, long deltaMs){
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				// Stopping first also stamps LastStartTime, so the stopped action's cooldown
				// counts from this moment.
				StopActiveAction(npc);
				switch (eventId) {
					case 1:
						// The stack is cleared only when the event has its own actions; otherwise
						// entries queued by an earlier event survive and may still run.
						if (data.MaxControlEventActions.Count > 0) {
							data.ActionStack.Clear();
						}
						int plusCount = data.MaxControlEventPlusActions.Count;
						if (plusCount > 0) {
							// The one random plus action is pushed first, so it lies at the bottom
							// and runs last. With plus list [P1,P2] and event list [A,B] both
							// passing, the pushes are Px, B, A and the pops are A, B, Px.
							data.ActionStack.Push(data.MaxControlEventPlusActions[Helper.Random.Next(plusCount)]);
						}
						// Walking the list backwards makes pop order match list order.
						for (int i = data.MaxControlEventActions.Count - 1; i >= 0; i--) {
							// At event time only cooldown, the random chance and the user check
							// are tested; distance and HP are not checked before these actions
							// run.
							if (data.MaxControlEventActions[i].IsSatifyCD(TimeUtility.GetLocalMilliseconds()) && data.MaxControlEventActions[i].IsLuckyEnough() && data.MaxControlEventActions[i].IsSatifyUser(npc)) {
								data.ActionStack.Push(data.MaxControlEventActions[i]);
							}
						}
						break;
					case 2:
						if (data.GetUpEventActions.Count > 0) {
							data.ActionStack.Clear();
						}
						for (int i = data.GetUpEventActions.Count - 1; i >= 0; i--) {
							if (data.GetUpEventActions[i].IsSatifyCD(TimeUtility.GetLocalMilliseconds()) && data.GetUpEventActions[i].IsLuckyEnough() && data.GetUpEventActions[i].IsSatifyUser(npc)) {
								data.ActionStack.Push(data.GetUpEventActions[i]);
							}
						}
						break;
				}
				// The first queued action becomes active here without its start handler, and
				// UpdateActiveAction below goes straight to its update handler.
				if (data.ActionStack.Count > 0) {
					data.ActiveAction = data.ActionStack.Pop();
				}
				UpdateActiveAction(npc, target, deltaMs);
			}
		}
		/// <summary>
		/// Resets the timer and target and records the spawn point as HomePos. AiParam[0] equal to
		/// 1 turns on patrol data. AiParam[2] names the AiConfig, and int.Parse throws on text that
		/// is not a number.
		/// </summary>
		protected override void OnStateLogicInit(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			NpcAiStateInfo info = npc.GetAiStateInfo();
			info.Time = 0;
			info.HomePos = npc.GetMovementStateInfo().GetPosition3D();
			info.Target = 0;
			if (!string.IsNullOrEmpty(info.AiParam[0]) && int.Parse(info.AiParam[0]) == 1) {
				AiLogicUtility.InitPatrolData(npc, this);
			}
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				// Without a config id every list stays empty, so FindMatchingAction never finds an
				// action for this NPC.
				if (!string.IsNullOrEmpty(info.AiParam[2])) {
					int aiConfigId = int.Parse(info.AiParam[2]);
					AiConfig aiConfig = AiConfigProvider.Instance.GetAiConfig(aiConfigId);
					if (aiConfig != null) {
						// Ids with no action config give null and are dropped. The remaining order
						// is kept, and it matters because FindMatchingAction takes the first
						// match.
						for (int i = 0; i < aiConfig.ActionList.Count; ++i) {
							AiActionInfo action = CreateActionInfo(aiConfig.ActionList[i]);
							if (action != null) {
								data.Actions.Add(action);
							}
						}
						for (int i = 0; i < aiConfig.MaxControlEvent.Count; ++i) {
							AiActionInfo action = CreateActionInfo(aiConfig.MaxControlEvent[i]);
							if (action != null) {
								data.MaxControlEventActions.Add(action);
							}
						}
						for (int i = 0; i < aiConfig.MaxControlEventPlus.Count; ++i) {
							AiActionInfo action = CreateActionInfo(aiConfig.MaxControlEventPlus[i]);
							if (action != null) {
								data.MaxControlEventPlusActions.Add(action);
							}
						}
						for (int i = 0; i < aiConfig.GetUpEvent.Count; ++i) {
							AiActionInfo action = CreateActionInfo(aiConfig.GetUpEvent[i]);
							if (action != null) {
								data.GetUpEventActions.Add(action);
							}
						}
						// These loops append to the lists, so they add to whatever the data
						// already holds.
						for (int i = 0; i < aiConfig.TargetPriorityQueue.Count; ++i) {
							data.TargetPriorityQueue.Add(aiConfig.TargetPriorityQueue[i]);
						}
						// A MaxControlTime of zero or less keeps LaughHandler from ever raising
						// event 1.
						data.MaxControlTime = aiConfig.MaxControlTime;
						data.TargetSelectType = aiConfig.TargetSelectType;
					}
				}
			}
		}
		/// <summary>
		/// Action types 1 to 7 map to stand, walk, run, skill, taunt, impact and side-run updates.
		/// Every type but 4 shares the plain start handler, which only stamps StartTime.
		/// </summary>
		protected override void OnInitStateHandlers(){
			SetStateHandler(AiStateCode.STATE_WAIT, new NpcAiStateHandler(WaitHandler));
			SetStateHandler(AiStateCode.STATE_BATTLE, new NpcAiStateHandler(BattleHandler));
			SetStateHandler(AiStateCode.STATE_LAUGH, new NpcAiStateHandler(LaughHandler));
			SetStateHandler(AiStateCode.STATE_WALK, new NpcAiStateHandler(WalkHandler));
			SetStateHandler(AiStateCode.STATE_MOVETO, new NpcAiStateHandler(MoveCommandHandler));
			SetStateHandler(AiStateCode.STATE_PURSUIT, new NpcAiStateHandler(PursuitCommandHandler));
			SetStateHandler(AiStateCode.STATE_PATROL, new NpcAiStateHandler(PatrolCommandHandler));
			m_ActionStartHandlers.Add(1, OnStartAction);
			m_ActionStartHandlers.Add(2, OnStartAction);
			m_ActionStartHandlers.Add(3, OnStartAction);
			m_ActionStartHandlers.Add(4, OnStartSkillAction);
			m_ActionStartHandlers.Add(5, OnStartAction);
			m_ActionStartHandlers.Add(6, OnStartAction);
			m_ActionStartHandlers.Add(7, OnStartAction);
			m_ActionUpdateHandlers.Add(1, UpdateStandAction);
			m_ActionUpdateHandlers.Add(2, UpdateWalkAction);
			m_ActionUpdateHandlers.Add(3, UpdateRunAction);
			m_ActionUpdateHandlers.Add(4, UpdateSkillAction);
			m_ActionUpdateHandlers.Add(5, UpdateTauntAction);
			m_ActionUpdateHandlers.Add(6, UpdateImpactAction);
			m_ActionUpdateHandlers.Add(7, UpdateSideRunAction);
		}
		/// <summary>
		/// A controlled NPC moves its hate target into Target and goes to the laugh state.
		/// Otherwise the NPC scans for an enemy only after more than 100 ms have built up.
		/// </summary>
		private void WaitHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			if (npc.IsDead()) {
				return;
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (npc.IsUnderControl()) {
				info.Target = info.HateTarget;
				info.HateTarget = 0;
				ChangeToState(npc, AiStateCode.STATE_LAUGH);
			}
			// With 40 ms ticks, Time reads 40, 80 and 120, so the scan runs on the third tick and
			// the timer goes back to 0.
			info.Time += deltaMs;
			if (info.Time > 100) {
				// NPCs of type 12 never search here for themselves; FollowOwner handles them
				// relative to their OwnerId character.
				if (npc.NpcType == 12) {
					FollowOwner(npc, info, data);
					info.Time = 0;
				}
				else {
					CharacterInfo target = AiLogicUtility.GetTargetByTargetSelectType(npc, CharacterRelation.RELATION_ENEMY, data.TargetPriorityQueue, data.TargetSelectType);
					if (target != null) {
						info.Target = target.GetId();
						NotifyNpcStopMove(npc);
						info.Time = 0;
						ChangeToState(npc, AiStateCode.STATE_BATTLE);
					}
					else if (GetAiPatrolData(npc) != null) {
						npc.GetMovementStateInfo().IsMoving = false;
						ChangeToState(npc, AiStateCode.STATE_WALK);
					}
					info.Time = 0;
				}
			}
		}
		/// <summary>
		/// Works on squared distances to the owner. Enemies are looked for only within 4 units (16
		/// squared). Beyond about 20.5 units (420 squared) the NPC is placed at the owner's
		/// position. Between those limits it paths toward the owner, and within 4 it stops. For
		/// example, at 10 units the squared distance is 100, so there is no enemy search and the
		/// NPC paths toward the owner.
		/// </summary>
		private void FollowOwner(NpcInfo npc, NpcAiStateInfo stateInfo, AiData_Npc_ActionDrive data){
			CharacterInfo owner = npc.SceneContext.GetCharacterInfoById(npc.OwnerId);
			if (owner != null) {
				Vector3 ownerPos = owner.GetMovementStateInfo().GetPosition3D();
				Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
				CharacterInfo target = null;
				if (Geometry.DistanceSquare(ownerPos, selfPos) < 4 * 4) {
					target = AiLogicUtility.GetTargetByTargetSelectType(npc, CharacterRelation.RELATION_ENEMY, data.TargetPriorityQueue, data.TargetSelectType);
				}
				if (target != null) {
					NotifyNpcStopMove(npc);
					stateInfo.Target = target.GetId();
					stateInfo.Time = 0;
					ChangeToState(npc, AiStateCode.STATE_BATTLE);
				}
				else if (Geometry.DistanceSquare(ownerPos, selfPos) > 420) {
					// Sets the position directly instead of pathing, then sends a stop
					// notification so movement does not carry on from the old spot.
					npc.GetMovementStateInfo().SetPosition(ownerPos.X, ownerPos.Y, ownerPos.Z);
					npc.GetMovementStateInfo().IsMoving = true;
					NotifyNpcStopMove(npc);
				}
				else if (Geometry.DistanceSquare(ownerPos, selfPos) > 4 * 4) {
					AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, ownerPos, stateInfo.Time, true, this);
				}
				else if (Geometry.Distance(ownerPos, selfPos) <= 4f) {
					NotifyNpcStopMove(npc);
				}
			}
			else if (GlobalVariables.Instance.IsClient) {
				UserInfo user = AiLogicUtility.GetRandomTargetHelper(npc, CharacterRelation.RELATION_FRIEND, AiTargetType.USER) as UserInfo;
				if (user != null) {
					npc.OwnerId = user.GetId();
				}
			}
		}
		/// <summary>
		/// For NPCs not of type 12 this is a lead-in: they face the target for MeetEnemyStayTime
		/// ms, raising the meet-enemy notice once, then walk toward it for MeetEnemyWalkTime ms,
		/// then enter the laugh state where actions run. Type 12 goes straight to laugh unless it
		/// is more than 20 units from its owner. A lost target sends the NPC back to wait.
		/// </summary>
		private void BattleHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			if (npc.IsDead()) {
				return;
			}
			if (npc.IsUnderControl()) {
				ChangeToState(npc, AiStateCode.STATE_LAUGH);
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(npc, info.Target);
				if (target != null) {
					Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
					Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
					if (npc.NpcType == 12) {
						CharacterInfo owner = npc.SceneContext.GetCharacterInfoById(npc.OwnerId);
						if (owner != null) {
							Vector3 ownerPos = owner.GetMovementStateInfo().GetPosition3D();
							if (Geometry.DistanceSquare(ownerPos, selfPos) > 20 * 20) {
								ChangeToState(npc, AiStateCode.STATE_WAIT);
								return;
							}
						}
					}
					if (npc.NpcType != 12) {
						// WaitTime, MeetEnemyWalkTime and HasMeetEnemy are never reset here, so
						// this lead-in plays only once for each data object.
						if (data.WaitTime <= npc.MeetEnemyStayTime) {
							if (!data.HasMeetEnemy) {
								NotifyNpcMeetEnemy(npc, MitaTec.Animation_Type.AT_Attack);
								data.HasMeetEnemy = true;
							}
							TrySeeTarget(npc, target);
							data.WaitTime += deltaMs;
							return;
						}
						if (data.MeetEnemyWalkTime < npc.MeetEnemyWalkTime) {
							data.MeetEnemyWalkTime += deltaMs;
							NotifyNpcWalk(npc);
							info.Time += deltaMs;
							// The path toward the target is refreshed only after more than 100 ms
							// have built up, not every tick.
							if (info.Time > 100) {
								info.Time = 0;
								AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
							}
							return;
						}
					}
					ChangeToState(npc, AiStateCode.STATE_LAUGH);
				}
				else {
					ChangeToState(npc, AiStateCode.STATE_WAIT);
				}
			}
		}
		/// <summary>
		/// Patrol movement, paused while the NPC is dead, controlled or casting. Enemy checks and
		/// path steps run only once more than 100 ms have built up.
		/// </summary>
		private void WalkHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			if (npc.IsDead() || npc.IsUnderControl() || npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			info.Time += deltaMs;
			if (info.Time > 100) {
				AiData_Npc_ActionDrive data = GetAiData(npc);
				if (data != null) {
					// The time built up is kept before the reset, because the path call needs it.
					long elapsed = info.Time;
					info.Time = 0;
					CharacterInfo target = AiLogicUtility.GetTargetByTargetSelectType(npc, CharacterRelation.RELATION_ENEMY, data.TargetPriorityQueue, data.TargetSelectType);
					if (target != null) {
						info.Target = target.GetId();
						NotifyNpcStopMove(npc);
						info.Time = 0;
						AiData_ForPatrol foundPatrolData = GetAiPatrolData(npc);
						if (foundPatrolData != null) {
							// Clears the cached patrol route so that a later return to patrol
							// computes a fresh one.
							foundPatrolData.FoundPath.Clear();
						}
						// Both story messages carry the NPC id; the second message name is built
						// from the unit id.
						NpcSendStoryMessage(npc, "last_see_target_go_obstacle", new System.Object[] { npc.GetId() });
						NpcSendStoryMessage(npc, string.Format("0new_newbtower_{0}obstacle", npc.GetUnitId()), new System.Object[] { npc.GetId() });
						ChangeToState(npc, AiStateCode.STATE_BATTLE);
					}
					else {
						AiData_ForPatrol patrolData = GetAiPatrolData(npc);
						if (patrolData != null) {
							Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
							// The NPC keeps walking to the current point until it reaches it. Then
							// it moves on to the next point; at the end of the path it restarts a
							// loop patrol or drops back to wait.
							if (patrolData.PatrolPath.HavePathPoint && !patrolData.PatrolPath.IsReached(selfPos)) {
								NotifyNpcWalk(npc);
								AiLogicUtility.PathToTargetWithoutObstacle(npc, patrolData.FoundPath, patrolData.PatrolPath.CurPathPoint, elapsed, true, this);
							}
							else {
								patrolData.PatrolPath.UseNextPathPoint();
								patrolData.FoundPath.Clear();
								if (!patrolData.PatrolPath.HavePathPoint) {
									if (patrolData.IsLoopPatrol) {
										patrolData.PatrolPath.Restart();
									}
									else {
										info.Time = 0;
										ChangeToState(npc, AiStateCode.STATE_WAIT);
									}
								}
							}
							// HomePos follows the NPC along its patrol rather than staying at the
							// spawn point.
							info.HomePos = npc.GetMovementStateInfo().GetPosition3D();
						}
						else {
							info.Time = 0;
							ChangeToState(npc, AiStateCode.STATE_WAIT);
						}
					}
				}
			}
		}
		/// <summary>
		/// This is the state where configured actions actually run. While the target lives, the
		/// handler watches gfx-state changes and builds up control time while the NPC is
		/// controlled; otherwise it runs actions. When the target is lost it stops any action and
		/// returns to battle, which falls back to wait if no target exists.
		/// </summary>
		private void LaughHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			if (npc.IsDead()) {
				npc.GetMovementStateInfo().IsMoving = false;
				return;
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(npc, info.Target);
				if (target != null) {
					Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
					if (npc.NpcType == 12) {
						CharacterInfo owner = npc.SceneContext.GetCharacterInfoById(npc.OwnerId);
						if (owner != null) {
							Vector3 ownerPos = owner.GetMovementStateInfo().GetPosition3D();
							if (Geometry.DistanceSquare(ownerPos, selfPos) > 20 * 20) {
								ChangeToState(npc, AiStateCode.STATE_WAIT);
							}
						}
					}
					// LastGfxState is updated on every change, so each active-to-controlled change
					// raises event 2 exactly once.
					if(data.LastGfxState != npc.GfxStateFlag){
						if (data.LastGfxState == NpcGfxState.GFX_STATE_ACTIVE && npc.GfxStateFlag == NpcGfxState.GFX_STATE_CONTROLED) {
							OnEvent(npc, 2, target, deltaMs);
						}
						data.LastGfxState = npc.GfxStateFlag;
					}
					if ( npc.IsUnderControl() ) {
						// Control time builds up only while controlled. With MaxControlTime 2000
						// and 100 ms ticks, the 21st tick gives 2100 > 2000, and if CanDisControl
						// allows it, event 1 fires and the count starts again from 0.
						data.ControlTime += deltaMs;
						if ( data.MaxControlTime > 0 && data.ControlTime > data.MaxControlTime && npc.CanDisControl() ) {
							data.ControlTime = 0;
							OnEvent(npc, 1, target, deltaMs);
						}
					}
					else {
						UpdateActiveAction(npc, target, deltaMs);
					}
					return;
				}
				// The else branch still stops movement when no action is there to stop.
				if (data.ActiveAction != null) {
					StopActiveAction(npc);
				}
				else {
					npc.GetMovementStateInfo().IsMoving = false;
				}
				ChangeToState(npc, AiStateCode.STATE_BATTLE);
			}
		}
		/// <summary>
		/// The three command states are handled entirely by the shared AiLogicUtility routines.
		/// </summary>
		private void MoveCommandHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			AiLogicUtility.DoMoveCommandState(npc, commands, deltaMs, this);
		}
		private void PursuitCommandHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			AiLogicUtility.DoPursuitCommandState(npc, commands, deltaMs, this);
		}
		private void PatrolCommandHandler(NpcInfo npc, AiCommandDispatcher commands, long deltaMs){
			AiLogicUtility.DoPatrolCommandState(npc, commands, deltaMs, this);
		}
		/// <summary>
		/// Creates and attaches the data on first use, so callers always get an object back.
		/// </summary>
		private AiData_Npc_ActionDrive GetAiData(NpcInfo npc){
			AiData_Npc_ActionDrive data = npc.GetAiStateInfo().AiDatas.GetData<AiData_Npc_ActionDrive>();
			if (data == null) {
				data = new AiData_Npc_ActionDrive();
				npc.GetAiStateInfo().AiDatas.AddData<AiData_Npc_ActionDrive>(data);
			}
			return data;
		}
		/// <summary>
		/// Returns the first configured action, in config order, that CanStartAction accepts
		/// against the living target. It returns null when the target is gone or no action
		/// qualifies.
		/// </summary>
		private AiActionInfo FindMatchingAction(NpcInfo npc){
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				CharacterInfo target = AiLogicUtility.GetLivingCharacterInfoHelper(npc, info.Target);
				if (target != null) {
					int i;
					for (i = 0; i < data.Actions.Count; ++i) {
						if (CanStartAction(npc, target, data.Actions[i])) {
							return data.Actions[i];
						}
					}
				}
			}
			return null;
		}
		/// <summary>
		/// On a tick that picks a new action only its start handler runs, and its first update
		/// comes on the next tick. Actions popped from the stack skip CanStartAction.
		/// </summary>
		private void UpdateActiveAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (aiStateInfo != null && data != null) {
				if (data.ActiveAction != null) {
					AiActionInfo activeAction = data.ActiveAction;
					ActionUpdateHandler doAction = GetUpdateHandler(activeAction.Config.AiActionType);
					if (doAction != null) {
						doAction(npc, target, deltaMs);
					}
				}
				else {
					if (data.ActionStack.Count > 0) {
						data.ActiveAction = data.ActionStack.Pop();
					}
					else {
						data.ActiveAction = FindMatchingAction(npc);
					}
					if (data.ActiveAction != null) {
						AiActionInfo activeAction = data.ActiveAction;

						ActionStartHandler handler = GetStartHandler(activeAction.Config.AiActionType);
						if (handler != null) {
							handler(npc, target);
						}
					}
				}
			}
		}
		/// <summary>
		/// Type 4 gets an AiSkillActionInfo, which the skill start and update handlers cast to. For
		/// a missing config the method logs a warning with the id and returns null.
		/// </summary>
		private AiActionInfo CreateActionInfo(int actionId){
			AiActionInfo action = null;
			AiActionConfig config = AiActionConfigProvider.Instance.GetAiActionConfig(actionId);
			if (config != null) {
				if (config.AiActionType == 4) {
					action = new AiSkillActionInfo(config);
				}
				else {
					action = new AiActionInfo(config);
				}
			}
			else {
				LogSystem.Warn(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(47882), actionId);
			}
			return action;
		}
		/// <summary>
		/// Every condition must hold. Owner HP is passed only for type 12 NPCs that have an owner,
		/// and other NPCs pass zeros. Because IsLuckyEnough is a random roll and the update
		/// handlers call this check each tick, a failed roll can end an interruptible action.
		/// </summary>
		private bool CanStartAction(NpcInfo npc, CharacterInfo target, AiActionInfo action){
			Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
			Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
			CharacterInfo owner = npc.SceneContext.GetCharacterInfoById(npc.OwnerId);
			float ownerHp = 0;
			float ownerHpMax = 0;
			if (owner != null && npc.NpcType == 12) {
				ownerHp = owner.Hp;
				ownerHpMax = owner.GetActualProperty().HpMax;
			}
			float distance = Geometry.Distance(selfPos, targetPos);
			if (action.IsSatifyCD(TimeUtility.GetLocalMilliseconds())
				&& action.IsSatifyDis(distance)
				&& action.IsSatisfySelfHp(npc.Hp, npc.GetActualProperty().HpMax)
				&& action.IsSatisfyTargetHp(target.Hp, target.GetActualProperty().HpMax)
				&& action.IsStatisfyOwnerHp(ownerHp, ownerHpMax)
				&& action.IsSatifyUser(npc)
				&& action.IsLuckyEnough()
			) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same checks as CanStartAction except the random roll, so a running skill combo is not
		/// ended by chance.
		/// </summary>
		private bool CanContinueAction(NpcInfo npc, CharacterInfo target, AiActionInfo action){
			Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
			Vector3 selfPos = npc.GetMovementStateInfo().GetPosition3D();
			float distance = Geometry.Distance(selfPos, targetPos);
			CharacterInfo owner = npc.SceneContext.GetCharacterInfoById(npc.OwnerId);
			float ownerHp = 0;
			float ownerHpMax = 0;
			if (owner != null && npc.NpcType == 12) {
				ownerHp = owner.Hp;
				ownerHpMax = owner.GetActualProperty().HpMax;
			}
			if (action.IsSatifyCD(TimeUtility.GetLocalMilliseconds())
				&& action.IsSatifyDis(distance)
				&& action.IsSatisfySelfHp(npc.Hp, npc.GetActualProperty().HpMax)
				&& action.IsSatisfyTargetHp(target.Hp, target.GetActualProperty().HpMax)
				&& action.IsStatisfyOwnerHp(ownerHp, ownerHpMax)
				&& action.IsSatifyUser(npc)
			) {
				return true;
			}
			return false;
		}
		private ActionStartHandler GetStartHandler(int AiActionType){
			ActionStartHandler doAction;
			m_ActionStartHandlers.TryGetValue(AiActionType, out doAction);
			return doAction;
		}
		private void OnStartAction(NpcInfo npc, CharacterInfo target){
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					activeAction.StartTime = TimeUtility.GetLocalMilliseconds();
				}
			}
		}
		/// <summary>
		/// Each start of a skill action sets the combo index to 0 and takes a new combo from
		/// GetSkillCombo.
		/// </summary>
		private void OnStartSkillAction(NpcInfo npc, CharacterInfo target){
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					AiSkillActionInfo skillAction = activeAction as AiSkillActionInfo;
					if (skillAction != null) {
						skillAction.CurSkillIndex = 0;
						skillAction.CurSkillCombo = skillAction.GetSkillCombo();
						skillAction.StartTime = TimeUtility.GetLocalMilliseconds();
					}
				}
			}
		}
		private ActionUpdateHandler GetUpdateHandler(int AiActionType){
			ActionUpdateHandler doAction;
			m_ActionUpdateHandlers.TryGetValue(AiActionType, out doAction);
			return doAction;
		}
		/// <summary>
		/// Keeps the NPC still. The action ends when it is interruptible and its conditions fail,
		/// or when it times out. Ending stamps LastStartTime, so the cooldown counts from the end.
		/// </summary>
		private void UpdateStandAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				NotifyNpcStopMove(npc);
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					if ((!CanStartAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
						activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds())) {
						data.ActiveAction = null;
						activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
					}
				}
			}
		}
		/// <summary>
		/// Walks toward the target, repathing after more than 100 ms have built up. When the action
		/// ends, movement stops and a run notice is sent.
		/// </summary>
		private void UpdateWalkAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					info.Time += deltaMs;
					if (info.Time > 100) {
						info.Time = 0;
						NotifyNpcWalk(npc);
						AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
					}
				}
				if (activeAction == null) {
					return;
				}
				if ((!CanStartAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
					activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds())) {
					data.ActiveAction = null;
					npc.GetMovementStateInfo().IsMoving = false;
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
					NotifyNpcRun(npc);
				}
			}
		}
		/// <summary>
		/// Same as the walk action but with run notices; when the action ends it sends a move
		/// notice.
		/// </summary>
		private void UpdateRunAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			NpcAiStateInfo info = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					info.Time += deltaMs;
					if (info.Time > 100) {
						info.Time = 0;
						NotifyNpcRun(npc);
						AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
					}
				}
				if (activeAction == null) {
					return;
				}
				if ((!CanStartAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
					activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds())) {
					data.ActiveAction = null;
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
					npc.GetMovementStateInfo().IsMoving = false;
					NotifyNpcMove(npc);
				}
			}
		}
		/// <summary>
		/// Holds the NPC still, facing the target, with IsTaunt set. The flag is cleared when the
		/// action ends and also by StopActiveAction.
		/// </summary>
		private void UpdateTauntAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					npc.GetMovementStateInfo().IsMoving = false;
					npc.IsTaunt = true;
					TrySeeTarget(npc, target);
				}
				if (activeAction == null) {
					return;
				}
				if ((!CanStartAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
					activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds())) {
					npc.IsTaunt = false;
					data.ActiveAction = null;
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
				}
			}
		}
		/// <summary>
		/// Applies the impact whose id is parsed from ActionParam0, then ends at once in the same
		/// tick.
		/// </summary>
		private void UpdateImpactAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null && !string.IsNullOrEmpty(activeAction.Config.ActionParam0)) {
					NotifyNpcAddImpact(npc, int.Parse(activeAction.Config.ActionParam0));
				}
				data.ActiveAction = null;
				activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
			}
		}
		/// <summary>
		/// Casts the combo's skills in order, moving the index on only after a cast succeeds. While
		/// a skill cannot be cast, after more than 100 ms the NPC either moves (away to a point 3
		/// units off if too close, otherwise toward the target) or, if it may not move to cast,
		/// skips that skill. For example, combo [a,b]: a casts, so the index is 1; b cannot be cast
		/// and moving is not allowed, so after 100 ms the index is 2 and the next tick ends the
		/// action.
		/// </summary>
		private void UpdateSkillAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				Vector3 targetPos = target.GetMovementStateInfo().GetPosition3D();
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null && !npc.GetSkillStateInfo().IsSkillActivated()) {
					AiSkillActionInfo skillAction = activeAction as AiSkillActionInfo;
					if (skillAction != null
						 && skillAction.CurSkillIndex < skillAction.CurSkillCombo.Count) {
						int skillID = skillAction.CurSkillCombo[skillAction.CurSkillIndex];
						if (AiLogicUtility.CanCastSkill(npc, skillID, target)) {
							NotifyNpcStopMove(npc);
							if (TryCastSkill(npc, skillID, target, true)) {
								skillAction.CurSkillIndex = skillAction.CurSkillIndex + 1;
							}
						}
						else {
							aiStateInfo.Time += deltaMs;
							if (aiStateInfo.Time > 100) {
								aiStateInfo.Time = 0;
								if (skillAction.CanMoveToCast()) {
									if (AiLogicUtility.IsTooCloseToCastSkill(npc, target, skillID)) {
										Vector3 escapePos = Vector3.Zero;
										if (AiLogicUtility.GetEscapeTargetPos(npc, target, 3, ref escapePos)) {
											NotifyNpcRun(npc);
											AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, escapePos, 100, true, this);
										}
									}
									else {
										NotifyNpcRun(npc);
										AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, targetPos, 100, true, this);
									}
								}
								else {
									skillAction.CurSkillIndex = skillAction.CurSkillIndex + 1;
								}
							}
						}
					}
					else {
						skillAction.CurSkillIndex = 0;
						data.ActiveAction = null;
						activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
					}
				}
				if (activeAction == null) {
					return;
				}
				// When the action ends, any skill is stopped as well as movement.
				if ((!CanContinueAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
					activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds()) && !npc.GetSkillStateInfo().IsSkillActivated()) {
					data.ActiveAction = null;
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
					npc.GetMovementStateInfo().IsMoving = false;
					NotifyNpcMove(npc);
					NotifyNpcStopSkill(npc);
				}
			}
		}
		/// <summary>
		/// Runs to a point 3 units away at an offset of ActionParam0 degrees. TryParse leaves the
		/// angle at 0 when the text does not parse. No walkable point means no movement that tick.
		/// </summary>
		private void UpdateSideRunAction(NpcInfo npc, CharacterInfo target, long deltaMs){
			if (npc.GetSkillStateInfo().IsSkillActivated()) {
				return;
			}
			NpcAiStateInfo aiStateInfo = npc.GetAiStateInfo();
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null && target != null) {
				Vector3 runPos = Vector3.Zero;
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					float angle;
					float.TryParse(activeAction.Config.ActionParam0, out angle);
					if (GetSideRunPosition(npc, target, 3f, angle, ref runPos)) {
						aiStateInfo.Time += deltaMs;
						if (aiStateInfo.Time > 100) {
							aiStateInfo.Time = 0;
							NotifyNpcRun(npc);
							AiLogicUtility.PathToTargetWithoutObstacle(npc, data.FoundPath, runPos, 100, true, this);
						}
					}
				}
				if (activeAction == null) {
					return;
				}
				if ((!CanStartAction(npc, target, activeAction) && activeAction.Config.CanInterrupt) ||
					activeAction.IsTimeOut(TimeUtility.GetLocalMilliseconds())) {
					data.ActiveAction = null;
					NotifyNpcStopMove(npc);
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
				}
			}
		}
		/// <summary>
		/// Takes the Y angle between the target's and the NPC's 2D positions, adds the offset, and
		/// steps dis units from the NPC along it (X by sine, Z by cosine, Y kept). The point is
		/// then snapped to the nearest walkable position, and false means none was found.
		/// </summary>
		private bool GetSideRunPosition(NpcInfo npc, CharacterInfo target, float dis, float angle, ref Vector3 newPos){
			Vector3 tarStopPos = Vector3.Zero;
			Vector3 myPos = npc.GetMovementStateInfo().GetPosition3D();
			float radian = Geometry.GetYAngle(target.GetMovementStateInfo().GetPosition2D(), npc.GetMovementStateInfo().GetPosition2D());
			radian = radian + Helper.DegreeToRadian(angle);
			tarStopPos.X = myPos.X + dis * (float)System.Math.Sin((double)radian);
			tarStopPos.Y = myPos.Y;
			tarStopPos.Z = myPos.Z + dis * (float)System.Math.Cos((double)radian);
			bool continueRun = npc.SpatialSystem.GetNearstWalkablePosition(tarStopPos, ref newPos);
			return continueRun;
		}
		private ActionEventHandler GetEventHandler(int AiActionType){
			ActionEventHandler handler;
			m_ActionEventHandlers.TryGetValue(AiActionType, out handler);
			return handler;
		}
		/// <summary>
		/// Ends any action the same way the update handlers do, and also clears the taunt flag and
		/// stops movement.
		/// </summary>
		private void StopActiveAction(NpcInfo npc){
			AiData_Npc_ActionDrive data = GetAiData(npc);
			if (data != null) {
				npc.IsTaunt = false;
				NotifyNpcStopMove(npc);
				AiActionInfo activeAction = data.ActiveAction;
				if (activeAction != null) {
					data.ActiveAction = null;
					activeAction.LastStartTime = TimeUtility.GetLocalMilliseconds();
				}
			}
		}
		public NpcActionDriveLogic():base() {
			m_ActionStartHandlers = new Dictionary<int, ActionStartHandler>();
			m_ActionUpdateHandlers = new Dictionary<int, ActionUpdateHandler>();
			m_ActionEventHandlers = new Dictionary<int, ActionEventHandler>();
		}
		/// <summary>
		/// The three delegate types match the update, start and event table entries.
		/// </summary>
		private delegate void ActionUpdateHandler(NpcInfo npc, CharacterInfo target, long deltaTime);
		private delegate void ActionStartHandler(NpcInfo npc, CharacterInfo target);
		private delegate void ActionEventHandler(NpcInfo npc, CharacterInfo target);
	}
}
