/*
 * Holds the client's single world state object and, in this part, connects it to the game. Init
 * subscribes the logic-thread events for movement mode, scene changes and GM commands, and
 * installs the damage, money and NPC-skill callbacks; from then on those handlers run whenever the
 * events fire. The damage callbacks look up characters by id, check the scene kind and who is
 * involved, then fire story flags and publish UI events placed at the actor's height.
 * TickTalentDungeon drives one talent-dungeon fight per call: it creates both sides once the
 * battle starts, ticks AI and stories, and settles the result by defeat or timeout. Most state
 * sits in instance fields that these handlers read and set.
 */
using System;
using System.Collections.Generic;
using SyleDor;
using StorySystem;
using DashFireSpatial;

namespace MitaTec
{
	public partial class WorldSystem
	{
		/// <summary>
		/// Created when the class is first used, so Instance returns this object and never null.
		/// </summary>
		private static WorldSystem s_Instance = new WorldSystem();
		
		private long m_LastTickTime;
		
		private List<WorldSystem.TimedEvent> m_TimedEvents;
		
		/// <summary>
		/// NPC registry; OnGmDefeatSceneBoss walks its Npcs linked list directly.
		/// </summary>
		private NpcManager m_NpcMgr;
		
		private UserManager m_UserMgr;
		
		private SceneLogicInfoManager m_SceneLogicInfoMgr;
		
		/// <summary>
		/// AI runner that TickTalentDungeon ticks only while a talent fight is in progress.
		/// </summary>
		private AiSystem m_AiSystem;
		
		private SceneLogicSystem m_SceneLogicSystem;
		
		private SpatialSystem m_SpatialSystem;
		
		private BlackBoard m_BlackBoard;
		
		/// <summary>
		/// Local player record; IsRelatedToPlayerOrPartner treats null as no relation and reads
		/// PartnerId from it.
		/// </summary>
		private UserInfo m_PlayerSelf;
		
		/// <summary>
		/// Compared with both the attacker id and the target id in the damage relation checks.
		/// </summary>
		private int m_PlayerSelfId;
		
		/// <summary>
		/// Story path that OnGmLoadStory stores for local scenes before it calls LoadGmScriptFile.
		/// </summary>
		private string m_LocalStoryFile;
		
		/// <summary>
		/// Story name that OnGmLoadStory stores unchanged for room-server scenes before it calls
		/// SendGmCommand.
		/// </summary>
		private string m_RoomStoryFile;
		
		private SceneContextInfo m_SceneContext;
		
		private long m_StartTime;
		
		private long m_LastLogicTickTime;
		
		private long m_LastSyncTime;
		
		private long m_LastHeartbeatTime;
		
		private long m_LastCheckTime;
		
		private long m_LastRefreshTime;
		
		private bool m_IsSceneLoaded;
		
		private bool m_IsPaused;
		
		private int m_CurSceneId;
		
		private int m_NextSceneId;
		
		private LookAtHelper m_LookAtHelper;
		
		/// <summary>
		/// Cleared by Init. While it is set and not finished, it supplies GetLookAt's point and
		/// holds back OnLogicChangeScene unless the target scene has config type 4.
		/// </summary>
		private EntityAssistantRedPoint m_AssistantRedPoint;
		
		private long m_LastPingTime;
		
		private Dictionary<ulong, int> m_GuidToObjId;
		
		private long m_LastSendTime;
		
		private int m_WaveIndex;
		
		private int m_WaveCount;
		
		private List<ulong> m_PendingGuids;
		
		private int m_KillCount;
		
		private int m_DeadCount;
		
		private int m_ReliveCount;
		
		private bool m_IsBattleEnd;
		
		private long m_BattleEndTime;
		
		private bool m_IsAutoFight;
		
		private List<int> m_KilledNpcIds;
		
		private ClientDelayActionProcessor m_DelayActionProcessor;
		
		private long m_LastAutoSaveTime;
		
		private long m_LastStatTime;
		
		private bool m_IsReconnecting;
		
		private bool m_IsWaitingStart;
		
		private bool m_IsStarted;
		
		private int m_LastScore;
		
		private int m_CurScore;
		
		private long m_ScoreTime;
		
		private int m_CampRedScore;
		
		private int m_CampBlueScore;
		
		private int m_CampRedKill;
		
		private int m_CampBlueKill;
		
		private int m_SelfKill;
		
		private int m_SelfDead;
		
		private bool m_IsShowingTip;
		
		private bool m_IsShowingBossTip;
		
		private bool m_IsCameraLocked;
		
		private bool m_IsCutscene;
		
		private int m_ComboCount;
		
		private int m_MaxComboCount;
		
		private static HighlightPromptDelegation s_OnHighlightPrompt;

		// The running scene: its config, units and load state; null until ChangeScene.
		private hyKVlS1zWGNUAwyPND1.RunningScene m_RunningScene;

		// Timing checkpoints of the stages of one Update pass.
		private WorldStateInfo m_WorldStateInfo;

		// The scroll messages from the config and the week-limited activity counters.
		private List<IWorldSystemFunc> WCJuBiuVpA;

		// Ids of the debug cell meshes shown by UpdateCells.
		private List<int> m_CellMeshIds;

		// Last time Update ran its 60-second network step.
		private long IlPu4CXE41;

		// Last time ReturnToLogin ran while the scene was not entered.
		private long m_LastReturnToLoginTime;

		// Local time the current battle scene finished loading.
		private long wtPu2JEKDf;

		// Last time CheckUserNetState ran in its 10-second step.
		private long m_LastNetStateCheckTime;

		// Last time TickActivityCircler ran.
		private long m_LastActivityCirclerTime;

		// Last time TickWeekLimitActivityCircler ran.
		private long m_LastWeekLimitActivityTime;

		// Last time TickRecover applied a recovery step.
		private long m_LastRecoverTime;

		// Last time UpdateAutoFindRoadStuck checked the positions.
		private long m_LastStuckCheckTime;

		// Last time UpdatePlayerForceFollow asked the partner to follow.
		private long m_LastForceFollowTime;

		// Last time CheckUserVectorCollision asked to stop a blocked move.
		private long m_LastObstacleStopTime;

		// Whether the camera is in its combat setting.
		private bool m_IsCameraInCombat;

		// Forces UpdateCameraState to apply the camera setting (ForceUpdateCamerState).
		private bool m_ForceUpdateCameraState;

		// Camera control set by SetCameraSate.
		private bool O3uWvcwnAG;

		// Whether the player was in camera-control AI when camera control was turned on.
		private bool AgPW3om4SE;

		// Set on entering a battle stage; lets the camera leave its combat setting once no combat NPC is alive.
		private bool WwBWGRsaCS;

		// IsStageClearing.
		private bool m_IsStageClearing;

		// Set when an NPC dies, read by _Tick.
		private bool IY9WOvqdCU;

		// HeroShootState: target switching by SwitchTarget and LockTarget.
		private bool m_HeroShootState;

		// IsChangeWeapon.
		private bool m_IsChangeWeapon;

		// IsHeroControlActive.
		private bool m_IsHeroControlActive;

		// Whether the debug cell meshes exist.
		private bool m_IsCellMeshBuilt;

		// CurDashIndex: id of the user SwitchTarget and LockTarget remember.
		private int m_CurDashIndex;

		// Next user id tried for a remote observer.
		private int zutWy0BFwJ;

		// Number of remote observers shown with their own looks.
		private int IZLWdCTeTL;

		// MaxCityUsers.
		private int m_MaxCityUsers;

		// Step counter of TickSendPosition.
		private int vF1uU4fRAZ;

		// Which mate TickSendPosition asks the position of next.
		private int uNSueBQFvD;

		// Single-player scene that AdjustSceneId falls back to.
		private int m_DefaultSceneId;

		// CurMpvpHealthBarUserId.
		private int m_CurMpvpHealthBarUserId;

		// WaitMatchSceneId.
		private int m_WaitMatchSceneId;

		// SkillBufferId.
		private int m_SkillBufferId;

		// CampId.
		private int m_CampId;

		private int GXWW8CwVid;

		private int dmqWTg698j;

		private int RQ1WlBmRqU;
		
		/// <summary>
		/// Per-frame driver of a talent-dungeon fight. It returns at once unless the scene is a
		/// Pvap scene, a current role exists, its sub type is talent dungeon and it has
		/// TalentDungeon data. Fighters are created on the first tick after IsBattleStarted, the AI
		/// runs only between IsBeginFight and IsChallengeOver, and stories tick on every call that
		/// gets past the guards.
		/// </summary>
		private void TickTalentDungeon()
		{
			if (!this.IsPvapScene())
			{
				return;
			}
			RoleInfo currentRole = LobbyClient.Instance.CurrentRole;
			if (currentRole == null)
			{
				return;
			}
			if (currentRole.PvapSubType != PvapScene_SubType.kTalentDungeon)
			{
				return;
			}
			TalentDungeon talentDungeon = currentRole.TalentDungeon;
			if (talentDungeon == null)
			{
				return;
			}
			// IsEntityCreated is set as the fighters are made, so the partners and the robot are
			// created once; the robot becomes TargetInfo, which CheckTalentDungeonResult reads.
			if (talentDungeon.IsBattleStarted && !talentDungeon.IsEntityCreated)
			{
				currentRole.TalentDungeon.IsEntityCreated = true;
				this.CreateTalentDungeonPartners(currentRole);
				talentDungeon.TargetInfo = this.CreateArenaRobot(talentDungeon.ChallengeTarget, false);
			}
			// Until the fight begins, the robot's FightingScore is copied from the challenge
			// target on each tick, so it follows any change to the target's score.
			if (talentDungeon.IsBattleStarted && talentDungeon.IsEntityCreated && !talentDungeon.IsBeginFight && talentDungeon.TargetInfo != null)
			{
				talentDungeon.TargetInfo.FightingScore = talentDungeon.ChallengeTarget.FightingScore;
			}
			// Both AI ticks stop once the challenge is over, so the fighters no longer act after
			// the result.
			if (!talentDungeon.IsChallengeOver && talentDungeon.IsBeginFight)
			{
				this.m_AiSystem.Tick();
				this.m_AiSystem.AlwaysClientTick();
			}
			StoryManager.Instance.Tick();
			// The defeat check runs before the timeout check. If both would end the fight on the
			// same tick, defeat decides the result, and the timeout check returns early because
			// IsChallengeOver is already set.
			this.CheckTalentDungeonResult(talentDungeon);
			this.CheckTalentDungeonTimeout(talentDungeon);
			// CheckChallengeResult is called on each tick after the end, for as long as
			// IsBeginFight stays set.
			if (talentDungeon.IsChallengeOver && talentDungeon.IsBeginFight)
			{
				talentDungeon.CheckChallengeResult();
			}
		}
		
		/// <summary>
		/// Spawns an NPC with HP ratio 1 for each partner of the local user, places it by camp and
		/// slot index, and records it by partner id in CreatedPartners, which the all-dead check
		/// reads later. RefreshPartnerList is run for the local user before and after the spawning
		/// loop.
		/// </summary>
		private void CreateTalentDungeonPartners(RoleInfo a)
		{
			// Puts the active partner's HP percent at full before any spawn.
			a.PartnerStateInfo.ActivePartnerHpPercent = 1f;
			UserInfo userInfo = this.GetLocalUserInfo();
			this.RefreshPartnerList(userInfo.GetId());
			// Cleared first so that entries from an earlier round don't remain beside this round's
			// NPCs.
			a.TalentDungeon.CreatedPartners.Clear();
			// Slot index passed to writePartnerPos; with three partners the slots are 0, 1 and 2.
			int num = 0;
			foreach (PartnerInfo current in userInfo.GetPartnerInfo())
			{
				NpcInfo npcInfo = this.CreateNpcFromRobot(userInfo, current, 1f);
				// A failed spawn is left out of CreatedPartners, but it is still passed to
				// writePartnerPos and AddPartnerGridBar and still uses up a slot.
				if (npcInfo != null)
				{
					npcInfo.IsArenaPartner = true;
					a.TalentDungeon.CreatedPartners.Add(current.Id, npcInfo);
				}
				this.writePartnerPos(npcInfo, userInfo.GetCampId(), num);
				num++;
				this.AddPartnerGridBar(npcInfo);
			}
			this.RefreshPartnerList(userInfo.GetId());
		}
		
		/// <summary>
		/// Ends the challenge when one side has no living partner: if the local side is all dead
		/// the result is failure, otherwise if the target side is all dead it is success. The local
		/// side is checked first, so when both sides are wiped on the same tick the result is
		/// failure.
		/// </summary>
		private void CheckTalentDungeonResult(TalentDungeon a)
		{
			if (!a.IsBattleStarted || !a.IsEntityCreated)
			{
				return;
			}
			if (a.IsChallengeOver)
			{
				return;
			}
			bool flag = false;
			if (this.IsPartnersAllDead(this.GetLocalUserInfo(), a.CreatedPartners))
			{
				flag = false;
				a.IsChallengeOver = true;
			}
			else if (this.IsPartnersAllDead(a.TargetInfo, a.ChallengeTarget.CreatedPartners))
			{
				flag = true;
				a.IsChallengeOver = true;
			}
			// Only the tick that ends the fight gets here, because later calls return at the
			// IsChallengeOver check above; BattleOverEnd therefore fires once.
			if (a.IsChallengeOver)
			{
				a.IsChallengeSuccess = flag;
				StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.BattleOverEnd, new object[0]);
			}
		}
		
		/// <summary>
		/// Fails the challenge when local DateTime.Now reaches EndFightLocalTime, but only while
		/// the fight has begun and is not already over, so BattleTimeOut fires once.
		/// </summary>
		private void CheckTalentDungeonTimeout(TalentDungeon a)
		{
			if (a.IsChallengeOver || !a.IsBeginFight)
			{
				return;
			}
			if (DateTime.Now >= a.EndFightLocalTime)
			{
				a.IsChallengeOver = true;
				a.IsChallengeSuccess = false;
				StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.BattleTimeOut, new object[0]);
			}
		}
		
		public static WorldSystem Instance
		{
			get
			{
				return WorldSystem.s_Instance;
			}
		}
		
		/// <summary>
		/// Subscribes the handlers under the "WorldSystem" tag, with ReturnToLogin under "game",
		/// and installs the callbacks. NpcManager.OnDamage and AbstractNpcStateLogic.OnNpcSkill are
		/// assigned through their type names, so the last Init to run sets them; the UserManager
		/// hooks belong to this instance's manager.
		/// </summary>
		internal void Init()
		{
			// Resets the scene-loaded flag and the assistant point, so GetLookAt reports no point
			// until a new one is set.
			this.m_IsSceneLoaded = false;
			this.m_AssistantRedPoint = null;
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.POWER_SET_MOVE_STATUS, "WorldSystem", new MyAction<int>(this.OnSetMoveStatus));
			GfxForLogicThread.EventForLogic.Subscribe<int, int>(EventDefine.POWER_SET_CHARACTER_MOVE_STATUS, "WorldSystem", new MyAction<int, int>(this.OnSetCharacterMoveStatus));
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.LOGIC_CHANGE_SCENE, "WorldSystem", new MyAction<int>(this.OnLogicChangeScene));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_REFRAH_QUEST, "WorldSystem", new MyAction(this.OnGmRefreshQuest));
			GfxForLogicThread.EventForLogic.Subscribe<string>(EventDefine.GM_LOAD_STORY, "WorldSystem", new MyAction<string>(this.OnGmLoadStory));
			GfxForLogicThread.EventForLogic.Subscribe<string>(EventDefine.GM_COMMAND, "WorldSystem", new MyAction<string>(this.HandleGmCommand));
			GfxForLogicThread.EventForLogic.Subscribe<string>(EventDefine.GM_ADDITEM, "WorldSystem", new MyAction<string>(this.OnGmAddItem));
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.GM_ADDBUFF, "WorldSystem", new MyAction<int>(this.OnGmAddBuff));
			GfxForLogicThread.EventForLogic.Subscribe<int, int>(EventDefine.GM_ADDSKILL, "WorldSystem", new MyAction<int, int>(this.OnGmAddSkill));
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.GM_CALL_DEBUG, "WorldSystem", new MyAction<int>(this.OnGmCallDebug));
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.GM_LEARN_TALENT, "WorldSystem", new MyAction<int>(this.OnGmLearnTalent));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_ADD_FIGHT_PART_MONEY, "WorldSystem", new MyAction(this.OnGmAddFightPartMoney));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_CLEAR_FIGHT_PART_MONEY, "WorldSystem", new MyAction(this.OnGmClearFightPartMoney));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.WS_CLEAR_TRANSFORM_AND_CREATE_DLG, "WorldSystem", new MyAction(this.OnClearTransformAndCreateDlg));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_CLEAR_STUDENT_TASK, "WorldSystem", new MyAction(this.OnGmClearStudentTask));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_CLEAR_ALL_TALENT_TASK, "WorldSystem", new MyAction(this.OnGmClearAllTalentTask));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_ADD_FIGHT_PART_MONEY, "WorldSystem", new MyAction(this.OnGmResetFightPart));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_Set_FIGHTING_PARTNER, "WorldSystem", new MyAction(this.OnGmSetFightingPartner));
			GfxForLogicThread.EventForLogic.Subscribe<int>(EventDefine.GM_DEFEAT_SCENE_BOSS, "WorldSystem", new MyAction<int>(this.OnGmDefeatSceneBoss));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_SET_SUMMON_TALENT_GEM, "WorldSystem", new MyAction(this.OnGmSetSummonTalentGem));
			GfxForLogicThread.EventForLogic.Subscribe(EventDefine.GM_SET_SUMMON_TALENT_GRID, "WorldSystem", new MyAction(this.OnGmSetSummonTalentGrid));
			GfxForLogicThread.EventForLogic.Subscribe("ge_return_to_login", "game", new MyAction(this.ReturnToLogin));
			NpcManager.OnDamage = new DamageDelegation(this.OnNpcDamage);
			this.UserManager.OnDamage = new DamageDelegation(this.OnUserDamage);
			this.UserManager.OnGainMoney = new GainMoneyDelegation(this.OnUserGainMoney);
			AbstractNpcStateLogic.OnNpcSkill = new MyAction<NpcInfo, int, CharacterInfo>(this.OnNpcSkill);
			this.SubscribeAutoFight();
		}
		
		/// <summary>
		/// Returns true with the assistant red point's look-at position when one exists. Otherwise
		/// it returns false with all three outputs at 0, because out parameters must be assigned on
		/// every path.
		/// </summary>
		public bool GetLookAt(out float x, out float y, out float z)
		{
			bool result = false;
			if (this.m_AssistantRedPoint != null)
			{
				result = true;
				this.m_AssistantRedPoint.GetLookAt(out x, out y, out z);
			}
			else
			{
				x = (y = (z = 0f));
			}
			return result;
		}
		
		/// <summary>
		/// Damage callback for users. As the code uses them, a is the damaged user, b the source, e
		/// the HP amount, f the shield amount and d the critical flag. In a PVP scene only the
		/// floating numbers are shown and the method returns; in other scenes stories, the enemy
		/// health bar and the numbers follow.
		/// </summary>
		private void OnUserDamage(int a, int b, bool c, bool d, int e, int f)
		{
			CharacterInfo characterInfo = WorldSystem.Instance.GetCharacter(b);
			if (this.IsPvpScene())
			{
				// PVP path: floating numbers appear only when the player or the partner is
				// involved and the damage-number setting is on; a shield number appears only for a
				// positive f.
				if (this.IsRelatedToPlayerOrPartner(b, a) && GlobalVariables.Instance.IsDamageNumOpen)
				{
					UserInfo userInfo = WorldSystem.Instance.GetCharacter(a) as UserInfo;
					if (userInfo != null)
					{
						userInfo.GetMovementStateInfo().GetPosition3D();
						int num = -1;
						// The floating text is placed at the actor's height, or -1 when no scale
						// is cached; the other handlers below use the same pattern.
						ActorScale actorScale = GlobalCache.ActorManager.GetActorScale(a);
						if (actorScale != null)
						{
							num = actorScale.Heigth;
						}
						GfxForLogicThread.PublishGfxEvent("UI_Game_ShowReduceHPText", "DataLongType", new object[]
						{
							num,
							e
						});
						if (f > 0)
						{
							GfxForLogicThread.PublishGfxEvent("UI_Game_ShowReduceShieldText", "DataLongType", new object[]
							{
								num,
								f
							});
						}
					}
				}
				return;
			}
			UserInfo userInfo2 = WorldSystem.Instance.GetCharacter(a) as UserInfo;
			if (userInfo2 != null)
			{
				if (a == this.PlayerSelfId)
				{
					// The Damage and HeroDamage stories fire only for the local player in PVE or
					// pure client scenes, and only if the user listens to the Damage flag; the
					// critical flag is passed as 1 or 0.
					if (this.IsPveScene() || this.IsPureClientScene())
					{
						if (userInfo2.IsHaveStoryFlag((int)StoryListenFlagEnum.Damage))
						{
							StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.Damage, new object[]
							{
								a,
								b,
								e,
								f,
								d ? 1 : 0,
								userInfo2.UniqueId
							});
							StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.HeroDamage, new object[]
							{
								a,
								b,
								e,
								f,
								d ? 1 : 0,
								userInfo2.UniqueId
							});
						}
					}
				}
				if (a != this.PlayerSelfId)
				{
					// Another user hit by something whose final summon owner is the local player:
					// in MPVP, corps battle or field scenes the user is added to the entity list,
					// becomes the tracked health-bar user, and its HP, max HP, damage, hero id and
					// name go to the UI.
					if (this.IsMpvpScene() || this.IsCorpsBattleScene() || this.IsFieldScene())
					{
						CharacterInfo finalSummonOwner = WorldSystem.GetFinalSummonOwner(characterInfo);
						if (finalSummonOwner != null && finalSummonOwner.GetId() == this.PlayerSelfId)
						{
							GlobalCache.ActorManager.AddToAllEntityList(b);
							WorldSystem.Instance.CurMpvpHealthBarUserId = a;
							GfxForLogicThread.PublishGfxEvent("ui_eve_playerGetDmgPlayerHealthBar", "DataLongType", new object[]
							{
								userInfo2.Hp,
								userInfo2.GetActualProperty().HpMax,
								e,
								userInfo2.GetHeroID(),
								userInfo2.GetNickName()
							});
						}
					}
				}
				if (this.IsRelatedToUserOrPlayer(b, a) && GlobalVariables.Instance.IsDamageNumOpen)
				{
					int num2 = -1;
					ActorScale actorScale2 = GlobalCache.ActorManager.GetActorScale(a);
					if (actorScale2 != null)
					{
						num2 = actorScale2.Heigth;
					}
					userInfo2.GetMovementStateInfo().GetPosition3D();
					// Outside PVP, an HP or shield amount of zero publishes no number.
					if (e != 0)
					{
						GfxForLogicThread.PublishGfxEvent("UI_Game_ShowReduceHPText", "DataLongType", new object[]
						{
							num2,
							e
						});
					}
					if (f != 0)
					{
						GfxForLogicThread.PublishGfxEvent("UI_Game_ShowReduceShieldText", "DataLongType", new object[]
						{
							num2,
							f
						});
					}
				}
			}
		}
		
		/// <summary>
		/// Damage callback for NPCs, with the same argument order as OnUserDamage. It runs stories
		/// in PVE and pure client scenes, then shows floating numbers and updates blood bars for
		/// any NPC that is not a scene object.
		/// </summary>
		private void OnNpcDamage(int a, int b, bool c, bool d, int e, int f)
		{
			CharacterInfo characterInfo = WorldSystem.Instance.GetCharacter(b);
			NpcInfo npcInfo = this.NpcManager.GetNpcInfo(a);
			if (npcInfo != null)
			{
				if (this.IsPveScene() || this.IsPureClientScene())
				{
					if (npcInfo.IsHaveStoryFlag((int)StoryListenFlagEnum.Damage))
					{
						StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.Damage, new object[]
						{
							a,
							b,
							e,
							f,
							d ? 1 : 0,
							npcInfo.UniqueId
						});
						// A second flag built from the NPC's unit id lets a story listen to one
						// kind of NPC; for example, unit 1001 gives "Npc.Damage_1001".
						StoryManager.Instance.ActivateStoryByFlag("Npc.Damage_" + npcInfo.GetUnitId(), new object[]
						{
							a,
							b,
							e,
							f,
							d ? 1 : 0,
							npcInfo.UniqueId
						});
					}
					// On a critical hit the amount used for the kill check is halved with integer
					// division; for example, e = 301 with d set gives 150.
					int num = e;
					if (d)
					{
						num /= 2;
					}
					// HeroKillTarget fires only when Hp plus that amount is at most 0 and
					// GetNpcNum counts exactly one NPC.
					if (npcInfo.Hp + num <= 0 && this.GetNpcNum() == 1)
					{
						StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.HeroKillTarget, new object[]
						{
							a,
							npcInfo.UniqueId
						});
					}
				}
			}
			if (npcInfo != null && NpcType.NT_SceneObject != npcInfo.NpcType)
			{
				if (this.IsRelatedToPlayerOrPartner(b, a) && GlobalVariables.Instance.IsDamageNumOpen)
				{
					npcInfo.GetMovementStateInfo().GetPosition3D();
					int num2 = -1;
					ActorScale actorScale = GlobalCache.ActorManager.GetActorScale(a);
					if (actorScale != null)
					{
						num2 = actorScale.Heigth;
					}
					// Critical hits use the critical text event and other hits the plain HP text;
					// both events also carry c.
					if (d)
					{
						GfxForLogicThread.PublishGfxEvent("UI_Game_ShowCritical", "DataLongType", new object[]
						{
							num2,
							e,
							c
						});
					}
					else
					{
						GfxForLogicThread.PublishGfxEvent("UI_Game_ShowReduceHPText", "DataLongType", new object[]
						{
							num2,
							e,
							c
						});
					}
				}
				// An NPC with one blood bar updates the battle-log bar, but only when a user or
				// the player is involved and the scene is not a loot scene. An NPC with more bars
				// always updates the blackboard bar keyed by its link id.
				if (npcInfo.GetBloodNum() == 1)
				{
					if (this.IsRelatedToUserOrPlayer(b, a) && !this.IsLootScene())
					{
						GfxForLogicThread.PublishGfxEvent("UI_BattleLog_RefreshBloodFromEvent", "DataLongType", new object[]
						{
							npcInfo.Hp,
							npcInfo.GetActualProperty().HpMax,
							e,
							npcInfo.GetName()
						});
					}
				}
				else
				{
					GfxForLogicThread.PublishGfxEvent("UI_Life_BlackBoard_RefreshBlood", "DataLongType", new object[]
					{
						npcInfo.Hp,
						npcInfo.GetActualProperty().HpMax,
						e,
						npcInfo.GetLinkId()
					});
				}
			}
		}
		
		/// <summary>
		/// Returns true in loot scenes whatever the ids. Otherwise it returns true when either id
		/// is the local player or the player's partner, and false while no local player is set. For
		/// example, with player 5 and partner 9, ids (9, 40) give true and (40, 41) give false.
		/// </summary>
		private bool IsRelatedToPlayerOrPartner(int a, int b)
		{
			bool result;
			if (this.IsLootScene())
			{
				result = true;
			}
			else if (this.m_PlayerSelf == null)
			{
				result = false;
			}
			else if (a == this.m_PlayerSelfId || b == this.m_PlayerSelfId)
			{
				result = true;
			}
			else if (a == this.m_PlayerSelf.PartnerId || b == this.m_PlayerSelf.PartnerId)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Returns true in loot scenes. Otherwise it returns true when character b is any user, not
		/// only the local one, or when either id is the local player.
		/// </summary>
		private bool IsRelatedToUserOrPlayer(int a, int b)
		{
			bool result;
			if (this.IsLootScene())
			{
				result = true;
			}
			else
			{
				CharacterInfo characterInfo = this.GetCharacter(b);
				if (characterInfo.CastUserInfo() != null)
				{
					result = true;
				}
				else if (a == this.m_PlayerSelfId || b == this.m_PlayerSelfId)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Shows the gained amount b over user a at that user's actor height; ids that are not
		/// users show nothing.
		/// </summary>
		private void OnUserGainMoney(int a, int b)
		{
			UserInfo userInfo = WorldSystem.Instance.GetCharacter(a) as UserInfo;
			int num = -1;
			ActorScale actorScale = GlobalCache.ActorManager.GetActorScale(a);
			if (actorScale != null)
			{
				num = actorScale.Heigth;
			}
			if (userInfo != null)
			{
				userInfo.GetMovementStateInfo().GetPosition3D();
				GfxForLogicThread.PublishGfxEvent("UI_Game_ShowGainMoney", "DataLongType", new object[]
				{
					num,
					b
				});
			}
		}
		
		/// <summary>
		/// Sets the local user's absolute move speed to its base run speed for Normal or its base
		/// walk speed for LowSpeed, and sets the matching mode. Any other value sets only
		/// IsMoveStatusChanged. Exceptions are logged and not passed on.
		/// </summary>
		private void OnSetMoveStatus(int a)
		{
			try
			{
				UserInfo userInfo = WorldSystem.Instance.GetLocalUserInfo();
				if (userInfo != null)
				{
					if (MovementMode.Normal == (MovementMode)a)
					{
						userInfo.GetActualProperty().SetMoveSpeed(Operate_Type.OT_Absolute, userInfo.GetBaseProperty().RunSpeed);
						userInfo.GetMovementStateInfo().MovementMode = MovementMode.Normal;
					}
					else if (MovementMode.LowSpeed == (MovementMode)a)
					{
						userInfo.GetActualProperty().SetMoveSpeed(Operate_Type.OT_Absolute, userInfo.GetBaseProperty().WalkSpeed);
						userInfo.GetMovementStateInfo().MovementMode = MovementMode.LowSpeed;
					}
					userInfo.GetMovementStateInfo().IsMoveStatusChanged = true;
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error("Game SetMoveStatus Error\ntargetID:{0}\n{1}", new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}
		
		/// <summary>
		/// The same speed switch for any character by id, but without the changed flag and without
		/// a catch.
		/// </summary>
		private void OnSetCharacterMoveStatus(int a, int b)
		{
			CharacterInfo characterInfo = WorldSystem.Instance.GetCharacter(a);
			if (characterInfo != null)
			{
				if (MovementMode.Normal == (MovementMode)b)
				{
					characterInfo.GetActualProperty().SetMoveSpeed(Operate_Type.OT_Absolute, characterInfo.GetBaseProperty().RunSpeed);
					characterInfo.GetMovementStateInfo().MovementMode = MovementMode.Normal;
				}
				else if (MovementMode.LowSpeed == (MovementMode)b)
				{
					characterInfo.GetActualProperty().SetMoveSpeed(Operate_Type.OT_Absolute, characterInfo.GetBaseProperty().WalkSpeed);
					characterInfo.GetMovementStateInfo().MovementMode = MovementMode.LowSpeed;
				}
			}
		}
		
		/// <summary>
		/// Changes scene only when no assistant point exists, the point has finished, or the target
		/// scene's config type is 4. A type-4 target first leaves any PVP, MPVP, corps or multi-PVE
		/// battle and resets NPC interaction. An unknown scene id counts as not type 4.
		/// </summary>
		private void OnLogicChangeScene(int a)
		{
			try
			{
				bool flag = false;
				SceneConfig sceneConfigById = SceneConfigProvider.Instance.GetSceneConfigById(a);
				if (sceneConfigById != null && 4 == sceneConfigById.m_Type)
				{
					flag = true;
				}
				if (this.m_AssistantRedPoint == null || this.m_AssistantRedPoint.IsFinished() || flag)
				{
					if (flag)
					{
						if (this.IsPvpScene() || this.IsMpvpScene() || this.IsCorpsBattleScene())
						{
							NetworkSystem.Instance.QuitBattle(false);
						}
						else if (this.IsMultiPveScene())
						{
							NetworkSystem.Instance.QuitBattle(false);
						}
						NpcInteractionSystem.Instance.LocalReset();
					}
					this.ChangeScene(a);
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error("Game SetMoveStatus Error\ntargetID:{0}\n{1}", new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}
		
		/// <summary>
		/// In local scenes it clears the story configs, shields all stories and activates flags 1
		/// to 9 and then Port. On a room server it sends a GM command of type 0 instead; other
		/// scenes do nothing.
		/// </summary>
		private void OnGmRefreshQuest()
		{
			try
			{
				if (this.IsPureClientScene() || this.IsPveScene())
				{
					StoryConfigManager.Instance.Clear();
					StoryManager.Instance.ShieldAllStory();
					// The bound of 10 gives nine activations, i = 1 to 9.
					for (int i = 1; i < 10; i++)
					{
						StoryManager.Instance.ActivateStoryByFlag(i, new string[0]);
					}
					StoryManager.Instance.ActivateStoryByFlag(StoryListenFlagEnum.Port, new string[0]);
				}
				else if (this.IsRunWithRoomServer())
				{
					Msg_CR_GmCommand msg_CR_GmCommand = new Msg_CR_GmCommand();
					msg_CR_GmCommand.type = 0;
					NetworkSystem.Instance.SendMessage(SyleDor.MessageDefine.Msg_CR_GmCommand, msg_CR_GmCommand);
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error("refrash quest error {0}\n{1}", new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}
		
		/// <summary>
		/// In local scenes an empty path falls back to the default story file; on device a given
		/// path is made absolute, otherwise it is used as typed. Room-server scenes store the name
		/// unchanged and send it.
		/// </summary>
		private void OnGmLoadStory(string a)
		{
			try
			{
				if (this.IsPureClientScene() || this.IsPveScene())
				{
					if (GlobalVariables.Instance.IsDevice)
					{
						if (string.IsNullOrEmpty(a))
						{
							a = HomePath.GetAbsolutePath("FightPlanConfig/Story.xml");
						}
						else
						{
							a = HomePath.GetAbsolutePath(a);
						}
					}
					else if (string.IsNullOrEmpty(a))
					{
						a = HomePath.GetAbsolutePath("FightPlanConfig/Story.xml");
					}
					this.m_LocalStoryFile = a;
					this.LoadGmScriptFile();
				}
				else if (this.IsRunWithRoomServer())
				{
					this.m_RoomStoryFile = a;
					this.SendGmCommand();
				}
			}
			catch (Exception ex)
			{
				LogSystem.Error("LoadStory error {0}\n{1}", new object[]
				{
					ex.Message,
					ex.StackTrace
				});
			}
		}

		
		/// <summary>
		/// GM: adds buff a to the local player, the player being its own sender.
		/// </summary>
		private void OnGmAddBuff(int a)
		{
			UserInfo userInfo = this.GetLocalUserInfo();
			if (userInfo != null)
			{
				WorldSystem.AddBuffToCharacter(userInfo, a);
			}
		}
		
		/// <summary>
		/// GM: gives the local player skill a at level b, with its upgrade chain.
		/// </summary>
		private void OnGmAddSkill(int a, int b)
		{
			UserInfo userInfo = this.GetLocalUserInfo();
			if (userInfo == null)
			{
				return;
			}
			// Built with 0 as the second argument and the level set afterwards; the resulting
			// Category is what SetUpgradeSkill receives.
			SkillInfo skillInfo = new SkillInfo(a, 0);
			skillInfo.SkillLevel = b;
			userInfo.GetSkillStateInfo().AddSkill(skillInfo);
			this.SetUpgradeSkill(userInfo, a, skillInfo.Category, b);
		}
		
		/// <summary>
		/// GM: turns the debug view on for a nonzero a and off for zero.
		/// </summary>
		private void OnGmCallDebug(int a)
		{
			// Toggles only when the requested state differs, so a = 1 while debug is already on
			// does nothing.
			if ((a != 0) != GlobalVariables.Instance.IsDebug)
			{
				this.SwitchDebugInfoView();
			}
		}
		
		/// <summary>
		/// GM: kills the scene's bosses (NPC type 8, as GetBossNum counts them); a positive a
		/// limits it to the boss of that unit id.
		/// </summary>
		private void OnGmDefeatSceneBoss(int a)
		{
			for (LinkedListNode<NpcInfo> linkedListNode = this.m_NpcMgr.Npcs.FirstValue; linkedListNode != null; linkedListNode = linkedListNode.Next)
			{
				NpcInfo npcInfo = linkedListNode.Value;
				// Only living bosses are hit, each set to HP 0 absolutely. For example, a = 0
				// affects every boss and a = 2001 only bosses with that unit id.
				if (npcInfo != null && npcInfo.NpcType == 8 && !npcInfo.IsDead() && (a <= 0 || npcInfo.GetUnitId() == a))
				{
					npcInfo.SetHp(Operate_Type.OT_Absolute, 0);
				}
			}
		}
		
		// The GM events below carry no data this client can act on (the tables and server calls
		// they stand for are not in the tree); each one only logs that it arrived.
		private void OnGmAddItem(string a)
		{
			LogSystem.Warn("WorldSystem.OnGmAddItem({0}): not handled by this client", new object[] { a });
		}
		
		private void OnGmLearnTalent(int a)
		{
			LogSystem.Warn("WorldSystem.OnGmLearnTalent({0}): not handled by this client", new object[] { a });
		}
		
		private void OnGmAddFightPartMoney()
		{
			LogSystem.Warn("WorldSystem.OnGmAddFightPartMoney: not handled by this client", new object[0]);
		}
		
		private void OnGmClearFightPartMoney()
		{
			LogSystem.Warn("WorldSystem.OnGmClearFightPartMoney: not handled by this client", new object[0]);
		}
		
		private void OnGmResetFightPart()
		{
			LogSystem.Warn("WorldSystem.OnGmResetFightPart: not handled by this client", new object[0]);
		}
		
		private void OnClearTransformAndCreateDlg()
		{
			LogSystem.Warn("WorldSystem.OnClearTransformAndCreateDlg: not handled by this client", new object[0]);
		}
		
		private void OnGmClearStudentTask()
		{
			LogSystem.Warn("WorldSystem.OnGmClearStudentTask: not handled by this client", new object[0]);
		}
		
		private void OnGmClearAllTalentTask()
		{
			LogSystem.Warn("WorldSystem.OnGmClearAllTalentTask: not handled by this client", new object[0]);
		}
		
		private void OnGmSetFightingPartner()
		{
			LogSystem.Warn("WorldSystem.OnGmSetFightingPartner: not handled by this client", new object[0]);
		}
		
		private void OnGmSetSummonTalentGem()
		{
			LogSystem.Warn("WorldSystem.OnGmSetSummonTalentGem: not handled by this client", new object[0]);
		}
		
		private void OnGmSetSummonTalentGrid()
		{
			LogSystem.Warn("WorldSystem.OnGmSetSummonTalentGrid: not handled by this client", new object[0]);
		}
		
		/// <summary>
		/// Element type of m_TimedEvents, which no part fills.
		/// </summary>
		private sealed class TimedEvent
		{
		}
		
		/// <summary>
		/// The world query the story value WorldQueryValue reads: the running scene's id, 0 without
		/// a scene.
		/// </summary>
		internal object cHE0UEhhUl()
		{
			return this.GetCurSceneId();
		}
	}
}
