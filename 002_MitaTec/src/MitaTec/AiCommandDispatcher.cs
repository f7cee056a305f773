namespace MitaTec
{
    /// <summary>
    /// What the AI logics hand to the world while they tick: a robot that waits for a story
    /// before it goes on.
    /// </summary>
    public class AiCommandDispatcher
    {
        /// <summary>
        /// Raised when a user's AI waits for the story with this id.
        /// </summary>
        public MyAction<UserInfo, int> OnWaitUserStory;

        public void WaitUserStory(UserInfo user, AbstractUserStateLogic logic, int storyId)
        {
            if (user == null)
            {
                return;
            }
            user.GetAiStateInfo().PauseStartTime = TimeUtility.GetLocalMilliseconds();
            if (OnWaitUserStory != null)
            {
                OnWaitUserStory(user, storyId);
            }
        }
    }
}
