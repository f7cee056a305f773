/*
 * Runs the client side of a loot duel and exposes the world's shared managers. The private
 * constructor builds the NPC, user, scene-logic, AI and spatial subsystems and wires them into one
 * SceneContextInfo, so they all share the same references. The QueueAction overloads pack typed
 * arguments into an object array and pass them to a delay-action processor. In a loot scene,
 * UpdateLootScene deploys the looter's and the defender's current combat slot once per slot and
 * re-places living combatants. It ticks the AI while the fight runs, then settles the outcome by
 * eliminating one side (UpdateHero) or by timeout (UpdateEntityCreate). ChangeLooterPlayer and
 * ChangeDefenderPlayer advance the slot indices that the next pass reads.
 */
using System;
using System.Collections.Generic;
using MitaTec;
using DashFireSpatial;


namespace MitaTec
{
//场景逻辑系统，负责主要的逻辑运算接管
public partial class WorldSystem
{
    private bool m_bDefaultActive;

    /// <summary>
    /// Queues a delegate that takes no parameters. It passes an empty array, so the processor
    /// receives zero arguments rather than null.
    /// </summary>
    internal void QueueAction(MyAction action)
    {
        QueueActionWithDelegation(action, new object[] { });
    }

    /// <summary>
    /// Each typed overload boxes its arguments into an object array in declaration order. The array
    /// order is therefore the delegate's parameter order, and value-type arguments are boxed here.
    /// </summary>
    internal void QueueAction<T1, T2, T3, T4, T5>(MyAction<T1, T2, T3, T4, T5> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5 });
    }

    /// <summary>
    /// The MyFunc overloads accept delegates with a result type R, but only the delegate and its
    /// arguments are queued. QueueAction itself returns nothing, so the caller never sees R.
    /// </summary>
    internal void QueueAction<T1, T2, R>(MyFunc<T1, T2, R> action, T1 t1, T2 t2)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15 });
    }

    internal void QueueAction<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, R>(MyFunc<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13, T14, T15, T16, R> action, T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9, T10 t10, T11 t11, T12 t12, T13 t13, T14 t14, T15 t15, T16 t16)
    {
        QueueActionWithDelegation(action, new object[] { t1, t2, t3, t4, t5, t6, t7, t8, t9, t10, t11, t12, t13, t14, t15, t16 });
    }

    /// <summary>
    /// Every overload ends here. When m_DelayActionProcessor is null, the action is dropped without
    /// error. The constructor creates the processor, so this only happens if the field is cleared
    /// later. A caller passing its own object[] hands over that array as args.
    /// </summary>
    internal void QueueActionWithDelegation(Delegate action, params object[] args)
    {
        if (m_DelayActionProcessor != null)
        {
            m_DelayActionProcessor.QueueActionWithDelegation(action, args);
        }
    }

    //当前主角ID，当ID为-1时，表示当前没有主角
    internal int PlayerSelfId
    {
        get { return m_PlayerSelfId; }
        set { m_PlayerSelfId = value; }
    }

    internal int HeroId
    {
        get
        {
            // Read from LobbyClient's current role on every access, not cached. CurrentRole must
            // be non-null when this is read, because there is no guard here.
            return LobbyClient.Instance.CurrentRole.HeroId;
        }
    }
    
    //核心战斗阵营设置
    internal int CampId
    {
        // The loot code derives the opposing side from this value: CAMP_PLAYER maps to
        // CAMP_MONSTER, and any other value maps to CAMP_PLAYER.
        get { return m_CampId; }
        set
        {
            m_CampId = value;
        }
    }

    internal SceneContextInfo SceneInfo
    {
        get { return m_SceneContext; }
    }
    internal ISpatialSystem SpatialSystem
    {
        get { return m_SpatialSystem; }
    }
    internal SceneLogicInfoManager SceneLogicInfoManager
    {
        get { return m_SceneLogicInfoMgr; }
    }
    internal NpcManager NpcManager
    {
        get { return m_NpcMgr; }
    }
    internal UserManager UserManager
    {
        get { return m_UserMgr; }
    }
    internal long StartTime
    {
        get { return m_StartTime; }
        set
        {
            // The setter keeps m_SceneContext.StartTime equal to this field, so code that only
            // holds the scene context sees the same start time.
            m_StartTime = value;
            m_SceneContext.StartTime = m_StartTime;
        }
    }
    //英雄的开火状态，避免连击
    internal bool HeroShootState
    {
        // Read-only here. Nothing in this file assigns m_HeroShootState.
        get { return m_HeroShootState; }
    }
    internal bool IsChangeWeapon
    {
        get { return m_IsChangeWeapon; }
        set { m_IsChangeWeapon = value; }
    }
    internal int CurDashIndex
    {
        get { return m_CurDashIndex; }
        set { m_CurDashIndex = value; }
    }
    //英雄控制状态
    internal bool IsHeroControlActive
    {
        get { return m_IsHeroControlActive; }
        set { m_IsHeroControlActive = value; }
    }
    
    public int WaitMatchSceneId
    {
        get { return m_WaitMatchSceneId; }
        set
        {
            // The value is also pushed onto the current role when one exists. Without a role, only
            // the local field changes. The constructor writes -1 straight to the field, so that
            // initial value never reaches the role.
            m_WaitMatchSceneId = value;
            var runningData = LobbyClient.Instance.CurrentRole;
            if (runningData != null)
            {
                runningData.WaitMatchSceneId = value;
            }
        }
    }

    public bool IsStageClearing
    {
        get { return m_IsStageClearing; }
        set { m_IsStageClearing = value; }
    }

    public int MaxCityUsers
    {
        get { return m_MaxCityUsers; }
        set { m_MaxCityUsers = value; }
    }

    internal int SkillBufferId
    {
        get { return m_SkillBufferId; }
        set { m_SkillBufferId = value; }
    }

    //是否需要更新英雄摄像机状态
    public bool ForceUpdateCamerState
    {
        get { return m_ForceUpdateCameraState; }
        set { m_ForceUpdateCameraState = value; }
    }

    /// <summary>
    /// Private, so instances can only be created from inside WorldSystem. All subsystems exist
    /// before the first property read.
    /// </summary>
    private WorldSystem()
    {
        WCJuBiuVpA = new List<IWorldSystemFunc>();
        //处理Npc相关逻辑
        m_NpcMgr = new NpcManager(256);
        //处理User相关逻辑
        m_UserMgr = new UserManager(16);
        //特殊场景逻辑数据管理器
        m_SceneLogicInfoMgr = new SceneLogicInfoManager(256);
        //AI系统
        m_AiSystem = new AiSystem();

        m_SceneLogicSystem = new SceneLogicSystem();

        m_SpatialSystem = new DashFireSpatial.SpatialSystem();

        m_BlackBoard = new BlackBoard();
        //当前主角Id设置为-1
        m_PlayerSelfId = -1;
        m_LocalStoryFile = "";
        m_RoomStoryFile = "";

        m_SceneContext = new SceneContextInfo();
        m_WaitMatchSceneId = -1;
        m_WorldStateInfo = new WorldStateInfo();
        m_GuidToObjId = new Dictionary<ulong, int>();
        m_PendingGuids = new List<ulong>();
        // The cast truncates toward zero. With PlayerNumPercent 0.5 the result is 5 + (int)12.5 =
        // 17. At 0 it is 5, and at 1.0 it is 30.
        m_MaxCityUsers = 5 + (int)(25f * GlobalVariables.Instance.PlayerNumPercent);
        zutWy0BFwJ = 2;
        m_CellMeshIds = new List<int>();
        // Created during construction, so QueueAction calls made after construction reach a
        // processor instead of being dropped.
        m_DelayActionProcessor = new ClientDelayActionProcessor();
        m_IsCameraInCombat = true;
        m_bDefaultActive = true;
        m_DefaultSceneId = 1010;
        GXWW8CwVid = 1000;
        dmqWTg698j = 8;
        RQ1WlBmRqU = 1;
        m_CurMpvpHealthBarUserId = -1;

        // The context is filled with every subsystem reference before being handed to the managers
        // below. Each manager therefore receives one object that already holds all of them.
        m_SceneContext.OnHighlightPrompt = HandleHighlightPrompt;
        m_SceneContext.SpatialSystem = m_SpatialSystem;
        m_SceneContext.SceneLogicInfoManager = m_SceneLogicInfoMgr;
        m_SceneContext.NpcManager = m_NpcMgr;
        m_SceneContext.UserManager = m_UserMgr;
        m_SceneContext.BlackBoard = m_BlackBoard;

        m_NpcMgr.SetSceneContext(m_SceneContext);
        m_SceneLogicInfoMgr.SetSceneContext(m_SceneContext);
        // The AI system gets the NPC and user managers directly rather than through the scene
        // context.
        m_AiSystem.SetNpcManager(m_NpcMgr);
        m_AiSystem.SetUserManager(m_UserMgr);
        m_SceneLogicSystem.SetSceneLogicInfoManager(m_SceneLogicInfoMgr);
    }

    /// <summary>
    /// Called per update. It only acts in a loot scene when the current role, its LootStateInfo and
    /// its LootTarget all exist. If any one is missing, nothing below runs, including the event and
    /// AI ticks.
    /// </summary>
    void UpdateLootScene()
    {
        if (!IsLootScene())
        {
            return;
        }

        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo == null)
        {
            return;
        }

        LootStateInfo lootInfo = roleInfo.LootStateInfo;
        if (lootInfo == null)
        {
            return;
        }

        LootTargetInfo targetInfo = lootInfo.LootTarget;
        if (targetInfo == null)
        {
            return;
        }

        // 检查是否要加载Entity
        int curCombatIndex = lootInfo.CurCombatIndex;
        // When the looter's index has run past its slots, the whole method returns. This skips the
        // rival spawn, the AI tick and the result checks, unlike the rival's softer bounds check
        // below. With 3 slots, an index of 3 stops here.
        if (curCombatIndex >= lootInfo.IsEntityCreated.Count)
        {
            return;
        }

        // The slot is flagged before deploying, so each slot is spawned at most once even if
        // deployment returns null.
        if (lootInfo.IsBattleStarted && !lootInfo.IsEntityCreated[curCombatIndex])
        {
            lootInfo.IsEntityCreated[curCombatIndex] = true;
            // A positive LootOrder entry is a partner id. That path deploys the hero user and then
            // a partner built from it. Zero or a negative entry deploys only the hero.
            int partnerId = lootInfo.LootOrder[curCombatIndex];
            if (partnerId > 0)
            {
                // 添加伙伴
                PartnerInfo partnerInfo = roleInfo.PartnerStateInfo.GetPartnerInfoById(partnerId);
                UserInfo user = DeployHero();
                // The looter's partner joins the hero's CampId at the role's level.
                NpcInfo partnerNpc = DeployPartner(user, partnerInfo, CampId,
                    roleInfo.Level);
                if (partnerNpc != null)
                {
                    // Passing true also notifies the hero UI layer of the new partner.
                    AddHeroPartner(partnerNpc, true);
                }
            }
            else
            {
                // 添加自己
                DeployHero();
            }

            // After every spawn, the morale display is refreshed and all living combatants are
            // moved back to their camp spawn points.
            AddMoraleBuffForHero();
            UpdateClientRelive();
        }

        // The same local is reused for the defender's slot index, which is tracked separately on
        // LootTargetInfo.
        curCombatIndex = targetInfo.CurCombatIndex;
        // The rival's index is bounds-checked against IsEntityCreated before use. A CurCombatIndex
        // past the end of the list spawns nothing for the rival.
        if (lootInfo.IsBattleStarted && curCombatIndex < targetInfo.IsEntityCreated.Count && !targetInfo.IsEntityCreated[curCombatIndex])
        {
            targetInfo.IsEntityCreated[curCombatIndex] = true;
            int partnerId = targetInfo.FightOrder[curCombatIndex];
            if (partnerId > 0)
            {
                // 添加伙伴
                PartnerInfo partnerInfo = targetInfo.GetPartnerInfoById(partnerId);
                UserInfo user = DeployTarget(targetInfo);
                // The rival's partner gets the camp opposite the hero's.
                int campId = CampId == (int)CampDef.CAMP_PLAYER ? (int)CampDef.CAMP_MONSTER : (int)CampDef.CAMP_PLAYER;
                NpcInfo partnerNpc = DeployPartner(user, partnerInfo, campId,
                    targetInfo.Level);
                if (partnerNpc != null)
                {
                    // Passing false creates the entity without notifying the hero UI layer.
                    AddHeroPartner(partnerNpc, false);
                }
            }
            else if (lootInfo.TargetInfo == null)
            {
                lootInfo.TargetInfo = DeployTarget(targetInfo);
            }

            AddMoraleBuffForHero();
            UpdateClientRelive();
        }

        // AI runs only between the start of the fight and the end of the loot.
        if (!lootInfo.IsLootOver && lootInfo.IsBeginFight)
        {
            m_AiSystem.Tick();
            m_AiSystem.AlwaysClientTick();
        }

        // UpdateHero runs before UpdateEntityCreate. If a side is wiped out on the same pass the
        // time runs out, the elimination result stands, because UpdateEntityCreate returns once
        // IsLootOver is set.
        EventSubscriber.Instance.Tick();
        UpdateHero(lootInfo);
        UpdateEntityCreate(lootInfo);
    }

    // 巅峰赛士气相关本地显示
    void AddMoraleBuffForHero()
    {
        // Each side resolves to the entity Guid of its first living combatant, or -1. The event is
        // published only when both sides have one. For example, if the rival has nobody alive yet,
        // nothing is sent.
        int heroUnitId = GetUserUnitId(CampId);
        int targetUnitId = GetUserUnitId(CampId == (int)CampDef.CAMP_PLAYER ? (int)CampDef.CAMP_MONSTER : (int)CampDef.CAMP_PLAYER);
        if (heroUnitId > 0 && targetUnitId > 0)
        {
            GfxForLogicThread.PublishGfxEvent((int)EnumGfxEventType.GFX_EVENT_LOOT_MORAL_BUFF, (int)EnumGfxComType.GFX_COM_HERO_LAYER, new object[]{heroUnitId, targetUnitId});
        }
    }

    // 客户端角色复活
    void ReliveUser(UserInfo userInfo)
    {
        if (userInfo == null)
        {
            return;
        }

        // Any skill in progress is interrupted before the user is moved to the spawn point.
        if (userInfo.SkillController != null)
        {
            userInfo.SkillController.ForceInterruptCurSkill();
        }

        // The spawn point is the scene unit for the user's camp. If no unit is found, the skill is
        // still interrupted but position and facing stay as they were.
        int unitId = GlobalVariables.GetUnitIdByCampId(userInfo.GetCampId());
        Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
        if (unit != null)
        {
            // Logic state is updated first. The game object is moved only when an entity exists
            // for the user, otherwise only the logic position changes.
            userInfo.GetMovementStateInfo().SetPosition(unit.m_Pos);
            userInfo.GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);
            
            EntityInfo entityInfo = EntityFactory.Instance.GetEntity(userInfo.GetId());
            if (entityInfo != null)
            {
                GfxForLogicThread.UpdateGameObjectLocalPosition(entityInfo.Guid, unit.m_Pos.X, unit.m_Pos.Y, unit.m_Pos.Z);
                GfxForLogicThread.UpdateGameObjectLocalRotateY(entityInfo.Guid, unit.m_RotAngle);
            }
        }
    }

    /// <summary>
    /// Mirrors ReliveUser for NPCs: it interrupts the current skill, then moves the logic state and
    /// any entity to the camp's unit position and facing.
    /// </summary>
    void ReliveNpc(NpcInfo npcInfo)
    {
        if (npcInfo == null)
        {
            return;
        }

        if (npcInfo.SkillController != null)
        {
            npcInfo.SkillController.ForceInterruptCurSkill();
        }

        int unitId = GlobalVariables.GetUnitIdByCampId(npcInfo.GetCampId());
        Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
        if (unit != null)
        {
            npcInfo.GetMovementStateInfo().SetPosition(unit.m_Pos);
            npcInfo.GetMovementStateInfo().SetFaceDir(unit.m_RotAngle);
            
            EntityInfo entityInfo = EntityFactory.Instance.GetEntity(npcInfo.GetId());
            if (entityInfo != null)
            {
                GfxForLogicThread.UpdateGameObjectLocalPosition(entityInfo.Guid, unit.m_Pos.X, unit.m_Pos.Y, unit.m_Pos.Z);
                GfxForLogicThread.UpdateGameObjectLocalRotateY(entityInfo.Guid, unit.m_RotAngle);
            }
        }
    }

    void ChangePosition(UserInfo userInfo)
    {
        if (userInfo == null)
        {
            return;
        }
            
        // Dead users are moved to this fixed coordinate in logic and on their entity. Facing and
        // skills are left unchanged.
        ScriptRuntime.Vector3 pos = new ScriptRuntime.Vector3(59f, 160f, 63f);
        userInfo.GetMovementStateInfo().SetPosition(pos);
            
        EntityInfo entityInfo = EntityFactory.Instance.GetEntity(userInfo.GetId());
        if (entityInfo != null)
        {
            GfxForLogicThread.UpdateGameObjectLocalPosition(entityInfo.Guid, pos.X, pos.Y, pos.Z);
        }
    }

    /// <summary>
    /// Living users go to their camp spawn point and dead users to the fixed point in
    /// ChangePosition. Living partner NPCs go to their camp spawn point. Dead NPCs and non-partner
    /// NPCs are not touched.
    /// </summary>
    void UpdateClientRelive()
    {
        for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
        {
            UserInfo user = node.Value;
            if (user.Hp > 0)
            {
                ReliveUser(user);
            }
            else
            {
                ChangePosition(user);
            }
        }

        for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
        {
            NpcInfo npc = node.Value;
            if (npc.Hp > 0)
            {
                if (npc.NpcType == NpcType.Partner)
                {
                    ReliveNpc(npc);
                }
            }
        }
    }

    internal void EnableAllNpcAi()
    {
        // Enables AI on every NPC, with no filter on camp, type or health.
        for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
        {
            NpcInfo npc = node.Value;
            npc.SetAIEnable(true);
        }
    }

    /// <summary>
    /// Users are searched before partner NPCs. The result is the entity Guid of the first living
    /// match that has an entity, not the logic id. If no user or partner of the camp is alive with
    /// an entity, the result is -1.
    /// </summary>
    int GetUserUnitId(int campId)
    {
        for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
        {
            UserInfo user = node.Value;
            if (user.GetCampId() == campId && user.Hp > 0)
            {
                var entityInfo = EntityFactory.Instance.GetUserEntity(user.GetId());
                if (entityInfo != null)
                {
                    return entityInfo.Guid;
                }
            }
        }

        for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
        {
            NpcInfo npc = node.Value;
            if (npc.GetCampId() == campId && npc.Hp > 0 && npc.NpcType == NpcType.Partner)
            {
                var entityInfo = EntityFactory.Instance.GetNpcEntity(npc.GetId());
                if (entityInfo != null)
                {
                    return entityInfo.Guid;
                }
            }
        }

        return -1;
    }

    /// <summary>
    /// Counts living users of the camp plus living partner NPCs of the camp. It also zeroes the
    /// logic position of each dead user in that camp as a side effect. For example, one living user
    /// and two partners, one of them dead, gives 2.
    /// </summary>
    int GetPlayerAliveCount(int campId)
    {
        int userAliveCount = 0;

        for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
        {
            UserInfo user = node.Value;
            if (user.GetCampId() == campId)
            {
                if (user.Hp > 0)
                {
                    userAliveCount++;
                }
                else
                {
                    user.GetMovementStateInfo().SetPosition(0f, 0f, 0f);
                }
            }   
        }
        
        for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
        {
            NpcInfo npc = node.Value;
            if (npc.GetCampId() == campId && npc.NpcType == NpcType.Partner && npc.Hp > 0)
            {
                userAliveCount += 1;
            }   
        }

        return userAliveCount;
    }

    /// <summary>
    /// Runs only while the battle is started and not yet over, so the IsLootOver check at the end
    /// fires only when this call set it.
    /// </summary>
    void UpdateHero(LootStateInfo lootInfo)
    {
        if (!lootInfo.IsBattleStarted || lootInfo.IsLootOver)
        {
            return;
        }

        if (lootInfo == null || lootInfo.LootTarget == null)
        {
            return;
        }

        bool playerWin = false;
        int camp = GetPlayerAliveCount(CampId);
        int campOpposite = GetPlayerAliveCount(CampId == (int)CampDef.CAMP_PLAYER ? (int)CampDef.CAMP_MONSTER : (int)CampDef.CAMP_PLAYER);
        // Defeat is checked first. A side counts as beaten only when nobody is alive and every one
        // of its slots has been spawned. With slots [true, true, false] and nobody alive, the
        // fight goes on until the third slot spawns.
        if (camp <= 0 && IsAllEntityCreated(lootInfo.IsEntityCreated))
        {
            playerWin = false;
            lootInfo.IsLootOver = true;
            GfxForLogicThread.PublishGfxEvent((int)EnumGfxEventType.GFX_EVENT_HERO_ROBLOOT_FIGHT_RESULT, (int)EnumGfxComType.GFX_COM_HERO_LAYER, new object[]{playerWin});
        }
        else if (campOpposite <= 0 && IsAllEntityCreated(lootInfo.LootTarget.IsEntityCreated))
        {
            playerWin = true;
            lootInfo.IsLootOver = true;
            GfxForLogicThread.PublishGfxEvent((int)EnumGfxEventType.GFX_EVENT_HERO_ROBLOOT_FIGHT_RESULT, (int)EnumGfxComType.GFX_COM_HERO_LAYER, new object[]{playerWin});
        }
        
        // The result is stored and the one-shot LootOver event is published after the fight-result
        // graphics event has been sent.
        if (lootInfo.IsLootOver)
        {
            lootInfo.IsLootSuccess = playerWin;
            EventSubscriber.Instance.PublishOnceTriggerEvent((int)EnumGameEventType.LootOver, 0);
        }
    }

    void AddHeroPartner(NpcInfo npcInfo, bool isHero)
    {
        if (npcInfo == null)
        {
            return;
        }
            
        // An entity is created for every partner, on either side. Only the hero side's partner is
        // also reported to the UI hero layer, as the entity Guid.
        EntityFactory.Instance.CreateNpcEntity(npcInfo.GetId());
        EntityInfo entityInfo = EntityFactory.Instance.GetEntity(npcInfo.GetId());
        if (entityInfo != null)
        {
            if (isHero)
            {
                GfxForLogicThread.SendMessage(GfxSystem.UIHeroLayerGuid, "AddHeroPartner", entityInfo.Guid);
            }
        }
    }

    void UpdateEntityCreate(LootStateInfo lootInfo)
    {
        // Only acts while a begun fight is not yet over.
        if (lootInfo.IsLootOver || !lootInfo.IsBeginFight)
        {
            return;
        }

        // 超时结束
        if (DateTime.Now >= lootInfo.BattleEndTime)
        {
            // Timing out counts as a loss. Unlike UpdateHero, no fight-result graphics event is
            // published here, only the LootOver event.
            lootInfo.IsLootOver = true;
            lootInfo.IsLootSuccess = false;
            EventSubscriber.Instance.PublishOnceTriggerEvent((int)EnumGameEventType.LootOver, 0);
        }
    }

    /// <summary>
    /// Only in a loot scene with a loot target does this set the HP and energy max coefficients.
    /// Both are given the value from CalcVipAreAve(hero level, target level). The hero and the
    /// rival get the same values, because both calls use the role's level and the target's level.
    /// Otherwise the character is left unchanged.
    /// </summary>
    void InitLootStateInfo(CharacterInfo characterInfo)
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        LootTargetInfo targetInfo = null;
        if (IsLootScene() && roleInfo.LootStateInfo != null)
        {
            targetInfo =roleInfo.LootStateInfo.LootTarget;
        }

        if (targetInfo == null)
        {
            return;
        }

        int heroLevel = roleInfo.Level;
        int targetLevel = targetInfo.Level;
        characterInfo.HpMaxCoefficient = CalcVipAreAve(heroLevel, targetLevel);
        characterInfo.EnergyMaxCoefficient = characterInfo.HpMaxCoefficient;
        return;
    }


    //创建主机
    internal UserInfo DeployHero()
    {
        // If AddUser returns null, the method returns null and nothing is applied. The role data
        // is copied only when CurrentRole is non-null.
        UserInfo userInfo = UserManager.AddUser(HeroId);
        if (userInfo != null && LobbyClient.Instance.CurrentRole != null)
        {
            RoleInfo role = LobbyClient.Instance.CurrentRole;
            userInfo.SetLevel(role.Level);

            if (role.Equips != null)
            {
                // Each equip slot keeps its index i. Empty slots, item ids of zero or less, and
                // items without a config leave that slot unset. Set attributes are recalculated
                // once, after every slot is placed.
                for (int i = 0; i < role.Equips.Length; ++i)
                {
                    if (role.Equips[i] != null)
                    {
                        int itemId = role.Equips[i].ItemId;
                        if (itemId > 0)
                        {
                            ItemDataInfo equipItemInfo = new ItemDataInfo(0);
                            equipItemInfo.ItemId = role.Equips[i].ItemId;
                            equipItemInfo.Level = role.Equips[i].Level;
                            equipItemInfo.ItemNum = role.Equips[i].ItemNum;

                            equipItemInfo.RandomProperty = role.Equips[i].RandomProperty;
                            equipItemInfo.EnhanceStarLevel = role.Equips[i].EnhanceStarLevel;
                            equipItemInfo.StrengthLevel = role.Equips[i].StrengthLevel;
                            
                            equipItemInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                            if (equipItemInfo.ItemConfig != null)
                            {
                                userInfo.GetEquipmentStateInfo().SetEquipmentData(i, equipItemInfo, false);
                            }
                        }
                    }
                }
                userInfo.GetEquipmentStateInfo().UpdateSetsAttr(false);
            }


            //徽章
            userInfo.GetMedalStateInfo().SetMedalData(role.VipMedalId, false);
            // Exactly three fashion slots are copied, by enum index 0 to 2, together with their
            // show/hide state.
            for (int i = 0; i < 3; ++i)
            {
                userInfo.SetDressedFashion(role.FashionDressedByEnumIdx((FashionInfo.EnumFashionIndex)i),
                    (FashionInfo.EnumFashionIndex)i, false, false);
                userInfo.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i,
                    role.GetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i));
            }

            if (role.Legacys != null)
            {
                // Only unlocked legacy slots are reset. A slot whose item id is missing or has no
                // config stays reset and empty.
                for (int i = 0; i < role.Legacys.Length; ++i)
                {
                    if (role.Legacys[i] != null && role.Legacys[i].IsUnlock)
                    {
                        userInfo.GetLegacyStateInfo().ResetLegacyData(i, false);

                        int itemId = role.Legacys[i].ItemId;
                        if (itemId > 0)
                        {
                            ItemDataInfo legacyItemInfo = new ItemDataInfo(0);
                            legacyItemInfo.ItemId = itemId;
                            legacyItemInfo.Level = role.Legacys[i].Level;
                            legacyItemInfo.ItemNum = role.Legacys[i].ItemNum;
                            legacyItemInfo.RandomProperty = role.Legacys[i].RandomProperty;

                            legacyItemInfo.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(itemId);
                            if (legacyItemInfo.ItemConfig != null)
                            {
                                userInfo.GetLegacyStateInfo().SetLegacyData(i, legacyItemInfo, false);
                            }
                        }
                    }
                }
                userInfo.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
            }

            //战术技能卡
            userInfo.TalentManager = role.TalentManager.Copy();
            // Talents, the loot coefficients and then UserAttrCalculator.Calc run in this order,
            // so the final calculation sees all equipment, legacies, talents and coefficients.
            InitTalent(userInfo);

            InitLootStateInfo(userInfo);
            UserAttrCalculator.Calc(userInfo);
            // update hero camp
            UpdateUserCharacterInfoCamp(userInfo.GetId());
        }
        return userInfo;
    }

    //创建目标主机
    internal UserInfo DeployTarget(LootTargetInfo info)
    {
        // Builds the rival user from LootTargetInfo. A null info returns null before any user is
        // added.
        if (info == null)
        {
            return null;
        }

        UserInfo userInfo = UserManager.AddUser(info.HeroId);
        if (userInfo != null)
        {
            userInfo.SetLevel(info.Level);
            // 重置技能信息
            userInfo.ResetSkill();

            if (info.Equips != null)
            {
                int equipcount = info.Equips.Length;
                for (int i = 0; i < equipcount; i++)
                {
                    ItemDataInfo equipment = info.Equips[i];
                    if (equipment == null)
                    {
                        continue;
                    }

                    // Each non-null equip slot is reset first, so a slot whose item has no config
                    // ends cleared. The info's own ItemDataInfo objects are used directly, and
                    // their ItemConfig field is written in place.
                    userInfo.GetEquipmentStateInfo().ResetEquipmentData(i, false);
                    equipment.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(equipment.ItemId);
                    if (equipment.ItemConfig == null)
                    {
                        continue;
                    }
                    
                    userInfo.GetEquipmentStateInfo().SetEquipmentData(i, equipment, false);
                }
                userInfo.GetEquipmentStateInfo().UpdateSetsAttr(false);
            }

            // 徽记
            userInfo.GetMedalStateInfo().SetMedalData(userInfo.GetVipMedalId(), false);

            if (info.Legacys != null)
            {
                int lengacycount = info.Legacys.Length;
                for (int i = 0; i < lengacycount; i++)
                {
                    ItemDataInfo legacy = info.Legacys[i];
                    if (legacy != null && legacy.IsUnlock)
                    {
                        userInfo.GetLegacyStateInfo().ResetLegacyData(i, false);
                        legacy.ItemConfig = ItemConfigProvider.Instance.GetItemConfig(legacy.ItemId);
                        if (legacy.ItemConfig != null)
                        {
                            userInfo.GetLegacyStateInfo().SetLegacyData(i, legacy, false);
                        }
                    }
                }
                userInfo.GetLegacyStateInfo().UpdateLegacyComplexAttr(false);
            }

            // Each entry's body part comes from its item config's m_WearParts. Entries without a
            // config are skipped, and a later entry for the same part replaces an earlier one.
            foreach (var xSoulInfo in info.XSoulInfo)
            {
                ItemDataInfo itemDataInfo = new ItemDataInfo(0);
                itemDataInfo.ItemId = xSoulInfo.ItemId;
                itemDataInfo.Level = xSoulInfo.Level;
                itemDataInfo.Experience = xSoulInfo.Experience;
                ItemConfig itemConfig = ItemConfigProvider.Instance.GetItemConfig(itemDataInfo.ItemId);
                if (itemConfig == null)
                {
                    continue;
                }
                itemDataInfo.ItemConfig = itemConfig;
                // 灵魂器
                XSoulPartInfo xSoulPartInfo = new XSoulPartInfo((XSoulPart)itemConfig.m_WearParts, itemDataInfo);
                xSoulPartInfo.ShowModelLevel = xSoulInfo.ModelLevel;
                userInfo.GetXSoulInfo().SetXSoulPartData((XSoulPart)itemConfig.m_WearParts, xSoulPartInfo);
            }

            // Talent cards are equipped into their slots before InitTalent runs on the user.
            foreach (var talentCard in info.TalentInfo)
            {
                ItemDataInfo talentInfo = new ItemDataInfo(0);
                talentInfo.ItemGuid = talentCard.ItemGuid;
                talentInfo.ItemId = talentCard.ItemId;
                talentInfo.Level = talentCard.Level;
                talentInfo.Experience = talentCard.Experience;
                userInfo.TalentManager.EquipTalent(talentCard.Slot, talentInfo);
            }

            // 战术技能卡
            InitTalent(userInfo);

            // At most three fashion entries are applied. A shorter list fills only its own count.
            for (int i = 0; i < info.FashonInfo.Count && i < 3; i++)
            {
                FashionDataInfo fashion = new FashionDataInfo();
                fashion.ItemID = info.FashonInfo[i].FashionId;
                userInfo.SetDressedFashion(fashion, (FashionInfo.EnumFashionIndex)i, false, false);
                userInfo.SetDressedFashionShowHide((FashionInfo.EnumFashionIndex)i, info.FashonInfo[i].IsHide);
            }

            InitLootStateInfo(userInfo);
            UserAttrCalculator.Calc(userInfo);
            // update hero camp
            UpdateUserCharacterInfoCamp(userInfo.GetId());
        }
        return userInfo;
    }

    /// <summary>
    /// Stops every character's AI once the loot fight has a dead master or user.
    /// </summary>
    void StopLootAi()
    {
        // Disables AI on all NPCs and all users, with no filter on camp or type.
        for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
        {
            node.Value.SetAIEnable(false);
        }
        for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
        {
            node.Value.SetAIEnable(false);
        }
    }

    /// <summary>
    /// Fields a partner for the hero user in the given camp, at the given level.
    /// </summary>
    NpcInfo DeployPartner(UserInfo user, PartnerInfo partnerInfo, int campId, int level)
    {
        if (user == null || partnerInfo == null)
        {
            return null;
        }
        // Camp and level are overwritten after creation, so the partner takes the caller's values
        // rather than whatever CreateNpcFromRobot set.
        NpcInfo npcInfo = CreateNpcFromRobot(user, partnerInfo, 1.0f);
        if (npcInfo != null)
        {
            npcInfo.SetCampId(campId);
            npcInfo.SetLevel(level);
        }
        return npcInfo;
    }

    /// <summary>
    /// True when every combat slot has been spawned.
    /// </summary>
    bool IsAllEntityCreated(List<bool> created)
    {
        // An empty list yields true. [true, false] yields false at index 1.
        for (int i = 0; i < created.Count; ++i)
        {
            if (!created[i])
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The camp of a deployed hero is set when it is created; there is nothing the client holds
    /// apart from the user itself to bring in line.
    /// </summary>
    void UpdateUserCharacterInfoCamp(int userId)
    {
    }

    // The loot server moves the looter or the defender on to the next combat slot;
    // UpdateLootScene deploys it on its next pass.
    internal void ChangeLooterPlayer()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.LootStateInfo != null)
        {
            // The looter's index is raised with no upper bound. Once it reaches the slot count,
            // UpdateLootScene returns at its bounds check.
            ++roleInfo.LootStateInfo.CurCombatIndex;
        }
    }

    internal void ChangeDefenderPlayer()
    {
        RoleInfo roleInfo = LobbyClient.Instance.CurrentRole;
        if (roleInfo != null && roleInfo.LootStateInfo != null && roleInfo.LootStateInfo.LootTarget != null)
        {
            // Past the defender's slot count, the next pass spawns no rival but keeps running the
            // AI and result checks.
            ++roleInfo.LootStateInfo.LootTarget.CurCombatIndex;
        }
    }
}
}
