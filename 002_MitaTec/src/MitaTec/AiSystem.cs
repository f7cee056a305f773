/*
 * Keeps two static registries that map an id to a logic, one for npcs and one for users. The
 * static constructor fills them, and later callers can add more. Each instance has its own command
 * dispatcher, battle stage counter and pair of tick clocks. A host sets the npc and user managers,
 * then calls Tick and AlwaysClientTick. Each call walks its manager's list, looks up the logic for
 * each character's AiLogic id and runs it with the shared dispatcher. AddBattleStage informs user
 * logics only, and Reset restarts the stage and both clocks.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Runs the AI logic of every npc and user of the scene: each character names its logic by
    /// id (GetAiStateInfo().AiLogic) and the logic registered under that id is executed with the
    /// time since the last tick (0 on the first). Npcs are ticked by Tick, users by AlwaysClientTick.
    /// </summary>
    public sealed class AiSystem
    {
        /// <summary>
        /// The logics under the ids AiStateLogicId gives them (the scene unit's AiLogic column);
        /// the other AiStateLogicId ids name no class of the tree.
        /// </summary>
        static AiSystem()
        {
            // Static field initializers run before this body, so both dictionaries already exist
            // when these calls add to them.
            RegisterNpcLogic((int)AiStateLogicId.Npc_CommonMelee, new SkeletonAi.AiLogic_Npc_Skeleton());
            RegisterNpcLogic((int)AiStateLogicId.Npc_ActionDrive, new NpcAi.NpcActionDriveLogic());
            RegisterNpcLogic((int)AiStateLogicId.Npc_BossDevilWarrior, new BossDevilWarriorAi.AiLogic_Npc_BossDevilWarrior());
            RegisterNpcLogic((int)AiStateLogicId.Npc_BossXiLie, new BossXiLieAi.AiLogic_Npc_BossXiLie());
            RegisterNpcLogic((int)AiStateLogicId.Npc_BossCommon, new AiLogic_Npc_CommonBoss());
            RegisterUserLogic((int)AiStateLogicId.UserRobot_General, new UserRobotAi.AiLogic_UserRobot_General());
            RegisterUserLogic((int)AiStateLogicId.UserSelf_Autofight, new AiLogic_UserSelf_Autofight());
            RegisterUserLogic((int)AiStateLogicId.UserSelf_Autofight_FullSkill, new AiLogic_UserSelf_Autofight_AllSkill());
        }

        public static void RegisterNpcLogic(int id, INpcStateLogic logic)
        {
            // The indexer replaces any logic already stored under this id, so a later registration
            // of the same id wins. The registry is static and shared by every AiSystem instance.
            s_NpcLogics[id] = logic;
        }

        public static void RegisterUserLogic(int id, IUserStateLogic logic)
        {
            s_UserLogics[id] = logic;
        }

        public static INpcStateLogic GetNpcLogic(int id)
        {
            INpcStateLogic logic;
            // For an id that is not registered, TryGetValue leaves logic null, and the tick loops
            // and AddBattleStage then skip that character.
            s_NpcLogics.TryGetValue(id, out logic);
            return logic;
        }

        public static IUserStateLogic GetUserLogic(int id)
        {
            IUserStateLogic logic;
            s_UserLogics.TryGetValue(id, out logic);
            return logic;
        }

        public int BattleStage
        {
            get { return m_BattleStage; }
        }

        public AiCommandDispatcher CommandDispatcher
        {
            get { return m_AiCommandDispatcher; }
        }

        public void SetNpcManager(NpcManager npcMgr)
        {
            m_NpcMgr = npcMgr;
        }

        public void SetUserManager(UserManager userMgr)
        {
            m_UserMgr = userMgr;
        }

        public void Reset()
        {
            m_BattleStage = 0;
            // Setting -1 makes the next Tick and AlwaysClientTick report a delta of 0 rather than
            // the time since a tick made before Reset. The managers and the dispatcher are kept.
            m_LastNpcTickTime = -1;
            m_LastUserTickTime = -1;
        }

        /// <summary>
        /// The next combat stage; every user's logic hears of it.
        /// </summary>
        public void AddBattleStage()
        {
            // The stage is raised even when no user manager is set. The value passed on is the new
            // one, so the first call after Reset passes 1.
            ++m_BattleStage;
            if (null == m_UserMgr)
            {
                return;
            }
            for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
            {
                UserInfo user = node.Value;
                if (null != user)
                {
                    IUserStateLogic logic = GetUserLogic(user.GetAiStateInfo().AiLogic);
                    if (null != logic)
                    {
                        logic.OnCombatStageChanged(user, m_BattleStage);
                    }
                }
            }
        }

        public void Tick()
        {
            long curTime = TimeUtility.GetLocalMilliseconds();
            // A negative stamp means there was no earlier tick. With the last tick at 1000 ms and
            // now at 1033 ms the delta is 33, while the first tick after Reset gets 0.
            long delta = m_LastNpcTickTime >= 0 ? curTime - m_LastNpcTickTime : 0;
            // The stamp is stored before the manager check, so a tick with no manager still
            // advances the clock, and the next delta counts only from here.
            m_LastNpcTickTime = curTime;
            if (null == m_NpcMgr)
            {
                return;
            }
            for (LinkedListNode<NpcInfo> node = m_NpcMgr.Npcs.FirstValue; node != null; node = node.Next)
            {
                NpcInfo npc = node.Value;
                if (null != npc)
                {
                    INpcStateLogic logic = GetNpcLogic(npc.GetAiStateInfo().AiLogic);
                    if (null != logic)
                    {
                        logic.Execute(npc, m_AiCommandDispatcher, delta);
                    }
                }
            }
        }

        public void AlwaysClientTick()
        {
            long curTime = TimeUtility.GetLocalMilliseconds();
            // Users keep their own stamp, so calling AlwaysClientTick at a different rate from
            // Tick leaves the npc delta unaffected.
            long delta = m_LastUserTickTime >= 0 ? curTime - m_LastUserTickTime : 0;
            m_LastUserTickTime = curTime;
            if (null == m_UserMgr)
            {
                return;
            }
            for (LinkedListNode<UserInfo> node = m_UserMgr.Users.FirstValue; node != null; node = node.Next)
            {
                UserInfo user = node.Value;
                if (null != user)
                {
                    IUserStateLogic logic = GetUserLogic(user.GetAiStateInfo().AiLogic);
                    if (null != logic)
                    {
                        logic.Execute(user, m_AiCommandDispatcher, delta);
                    }
                }
            }
        }

        private static Dictionary<int, INpcStateLogic> s_NpcLogics = new Dictionary<int, INpcStateLogic>();
        private static Dictionary<int, IUserStateLogic> s_UserLogics = new Dictionary<int, IUserStateLogic>();

        private NpcManager m_NpcMgr;
        private UserManager m_UserMgr;
        /// <summary>
        /// One dispatcher per instance; every logic's Execute receives it, and CommandDispatcher
        /// returns the same object.
        /// </summary>
        private AiCommandDispatcher m_AiCommandDispatcher = new AiCommandDispatcher();
        private int m_BattleStage;
        private long m_LastNpcTickTime = -1;
        private long m_LastUserTickTime = -1;
    }
}
