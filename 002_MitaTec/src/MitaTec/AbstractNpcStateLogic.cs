using System.Collections.Generic;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// Base of the npc AI logics: a handler per AI state (SetStateHandler, from OnInitStateHandlers
    /// on first use), run each tick for the state the npc is in, after a one-time OnStateLogicInit.
    /// What the logic decides reaches the world through the static On* events, which the Notify*
    /// calls raise.
    /// </summary>
    public abstract class AbstractNpcStateLogic : INpcStateLogic
    {
        public static MyAction<NpcInfo> OnNpcMove;
        public static MyAction<NpcInfo> OnNpcRun;
        public static MyAction<NpcInfo> OnNpcWalk;
        public static MyAction<NpcInfo> OnNpcStopMove;
        public static MyAction<NpcInfo> OnNpcFace;
        public static MyAction<NpcInfo, int, CharacterInfo> OnNpcSkill;
        public static MyAction<NpcInfo> OnNpcStopSkill;
        public static MyAction<NpcInfo, int> OnNpcAddImpact;
        public static MyAction<NpcInfo, Animation_Type> OnNpcMeetEnemy;
        public static MyAction<NpcInfo, string, object[]> OnNpcSendStoryMessage;

        public void Execute(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            if (npc == null || !npc.GetAIEnable())
            {
                return;
            }
            // On first use, not in the constructor: a logic's own constructor (NpcActionDriveLogic)
            // makes what its OnInitStateHandlers fills.
            if (!m_IsHandlersInited)
            {
                m_IsHandlersInited = true;
                OnInitStateHandlers();
            }
            NpcAiStateInfo info = npc.GetAiStateInfo();
            if (!info.IsInited)
            {
                info.IsInited = true;
                OnStateLogicInit(npc, aiCmdDispatcher, deltaTime);
            }
            NpcAiStateHandler handler;
            if (m_Handlers.TryGetValue(info.CurState, out handler) && handler != null)
            {
                handler(npc, aiCmdDispatcher, deltaTime);
            }
        }

        public virtual void OnEvent(NpcInfo npc, int eventId, CharacterInfo target, long deltaTime)
        {
        }

        public virtual void UpdateTarget(NpcInfo npc)
        {
        }

        protected virtual void OnInitStateHandlers()
        {
        }

        protected virtual void OnStateLogicInit(NpcInfo npc, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
        }

        protected void SetStateHandler(int state, NpcAiStateHandler handler)
        {
            m_Handlers[state] = handler;
        }

        protected void ChangeToState(NpcInfo npc, int state)
        {
            npc.GetAiStateInfo().ChangeToState(state);
        }

        /// <summary>
        /// An npc the AI may drive: alive, not held by a control effect, not driven by a story.
        /// </summary>
        protected bool CanAiControl(NpcInfo npc)
        {
            return !npc.IsDead() && !npc.IsUnderControl() && !npc.IsControlByStory;
        }

        /// <summary>
        /// Turns the npc to face the target.
        /// </summary>
        protected void TrySeeTarget(NpcInfo npc, CharacterInfo target)
        {
            if (npc == null || target == null)
            {
                return;
            }
            MovementStateInfo npcMove = npc.GetMovementStateInfo();
            float dir = Geometry.GetYAngle(npcMove.GetPosition2D(), target.GetMovementStateInfo().GetPosition2D());
            npcMove.SetFaceDir(dir);
            if (OnNpcFace != null)
            {
                OnNpcFace(npc);
            }
        }

        protected bool TryCastSkill(NpcInfo npc, int skillId, CharacterInfo target)
        {
            return TryCastSkill(npc, skillId, target, false);
        }

        /// <summary>
        /// Casts the npc's skill at the target when it has the skill and it is out of its
        /// cooldown, and (unless isForce) no other skill is being cast. Returns whether it cast.
        /// </summary>
        protected bool TryCastSkill(NpcInfo npc, int skillId, CharacterInfo target, bool isForce)
        {
            if (npc == null || skillId <= 0)
            {
                return false;
            }
            SkillStateInfo skillState = npc.GetSkillStateInfo();
            SkillInfo skill = skillState.GetSkillInfoById(skillId);
            if (skill == null)
            {
                return false;
            }
            if (skill.IsInCd(TimeUtility.GetLocalMilliseconds() / 1000.0f))
            {
                return false;
            }
            if (!isForce && skillState.IsSkillActivated())
            {
                return false;
            }
            TrySeeTarget(npc, target);
            if (OnNpcSkill != null)
            {
                OnNpcSkill(npc, skillId, target);
            }
            return true;
        }

        /// <summary>
        /// The npc's patrol data, made on first use.
        /// </summary>
        protected AiData_ForPatrol GetAiPatrolData(NpcInfo npc)
        {
            AiData_ForPatrol data = npc.GetAiStateInfo().AiDatas.GetData<AiData_ForPatrol>();
            if (data == null)
            {
                data = new AiData_ForPatrol();
                npc.GetAiStateInfo().AiDatas.AddData(data);
            }
            return data;
        }

        protected void NotifyNpcMove(NpcInfo npc)
        {
            if (OnNpcMove != null)
            {
                OnNpcMove(npc);
            }
        }

        protected void NotifyNpcRun(NpcInfo npc)
        {
            if (OnNpcRun != null)
            {
                OnNpcRun(npc);
            }
        }

        protected void NotifyNpcWalk(NpcInfo npc)
        {
            if (OnNpcWalk != null)
            {
                OnNpcWalk(npc);
            }
        }

        protected void NotifyNpcStopMove(NpcInfo npc)
        {
            npc.GetMovementStateInfo().IsMoving = false;
            if (OnNpcStopMove != null)
            {
                OnNpcStopMove(npc);
            }
        }

        protected void NotifyNpcStopSkill(NpcInfo npc)
        {
            if (OnNpcStopSkill != null)
            {
                OnNpcStopSkill(npc);
            }
        }

        protected void NotifyNpcAddImpact(NpcInfo npc, int impactId)
        {
            if (OnNpcAddImpact != null)
            {
                OnNpcAddImpact(npc, impactId);
            }
        }

        protected void NotifyNpcMeetEnemy(NpcInfo npc, Animation_Type anim)
        {
            if (OnNpcMeetEnemy != null)
            {
                OnNpcMeetEnemy(npc, anim);
            }
        }

        protected void NpcSendStoryMessage(NpcInfo npc, string msgId, params object[] args)
        {
            if (OnNpcSendStoryMessage != null)
            {
                OnNpcSendStoryMessage(npc, msgId, args);
            }
        }

        private Dictionary<int, NpcAiStateHandler> m_Handlers = new Dictionary<int, NpcAiStateHandler>();
        private bool m_IsHandlersInited;
    }
}
