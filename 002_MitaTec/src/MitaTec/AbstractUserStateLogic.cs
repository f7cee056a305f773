/*
 * Runs a per-state AI for users. A subclass registers one handler per integer state while it is
 * being constructed. Execute, called each tick, looks up the handler for the user's current state
 * and runs it. The current state and the flag that makes OnStateLogicInit run once are stored in
 * each user's UserAiStateInfo, so one logic instance can serve many users. Handlers report their
 * decisions through the Notify helpers, which forward to static events shared by every logic.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// Base of the player AI logics (auto fight, robots, chase): a handler per AI state, run each
    /// tick for the state the user is in, after a one-time OnStateLogicInit. What the logic
    /// decides reaches the world through the static On* events.
    /// </summary>
    public abstract class AbstractUserStateLogic : IUserStateLogic
    {
        /// <summary>
        /// These events are static, so one subscriber receives the calls from every logic instance
        /// for every user.
        /// </summary>
        public static MyAction<UserInfo> OnUserMove;
        public static MyAction<UserInfo> OnUserFace;
        public static MyAction<UserInfo, int> OnUserSkill;
        public static MyAction<UserInfo> OnClearUserSkillCache;
        public static MyAction<UserInfo, string, object[]> OnUserSendStoryMessage;
        public static MyAction<UserInfo, float, float, float> OnUserStartAttack;

        public AbstractUserStateLogic()
        {
            // The override runs from the base constructor, before the subclass constructor body,
            // so handler registration must not depend on anything that body sets.
            OnInitStateHandlers();
        }

        public void Execute(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
            if (user == null || !user.GetAIEnable())
            {
                return;
            }
            UserAiStateInfo info = user.GetAiStateInfo();
            // The flag is set before the init call, so OnStateLogicInit runs once per state info
            // even if it changes state or throws.
            if (!info.IsInited)
            {
                info.IsInited = true;
                OnStateLogicInit(user, aiCmdDispatcher, deltaTime);
            }
            UserAiStateHandler handler;
            // A state with no handler, or with a null one, does nothing this tick. A state changed
            // inside a handler takes effect on the next Execute.
            if (m_Handlers.TryGetValue(info.CurState, out handler) && handler != null)
            {
                handler(user, aiCmdDispatcher, deltaTime);
            }
        }

        public virtual void OnCombatStageChanged(UserInfo user, int stage)
        {
        }

        protected virtual void OnInitStateHandlers()
        {
        }

        protected virtual void OnStateLogicInit(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime)
        {
        }

        protected void SetStateHandler(int state, UserAiStateHandler handler)
        {
            // This is indexer assignment, so registering the same state again replaces the earlier
            // handler.
            m_Handlers[state] = handler;
        }

        protected void ChangeToState(UserInfo user, int state)
        {
            user.GetAiStateInfo().ChangeToState(state);
        }

        protected void NotifyUserMove(UserInfo user)
        {
            if (OnUserMove != null)
            {
                OnUserMove(user);
            }
        }

        protected void NotifyUserFace(UserInfo user)
        {
            if (OnUserFace != null)
            {
                OnUserFace(user);
            }
        }

        protected void NotifyUserSkill(UserInfo user, int skillId)
        {
            if (OnUserSkill != null)
            {
                OnUserSkill(user, skillId);
            }
        }

        protected void NotifyClearUserSkillCache(UserInfo user)
        {
            if (OnClearUserSkillCache != null)
            {
                OnClearUserSkillCache(user);
            }
        }

        protected void UserSendStoryMessage(UserInfo user, string msgId, params object[] args)
        {
            if (OnUserSendStoryMessage != null)
            {
                OnUserSendStoryMessage(user, msgId, args);
            }
        }

        private Dictionary<int, UserAiStateHandler> m_Handlers = new Dictionary<int, UserAiStateHandler>();
    }
}
