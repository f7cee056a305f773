using System.Collections.Generic;

namespace V4Icv69h2R5uQUWJHG9
{
    /// <summary>
    /// The story system under the names the scene code calls it by; the work is StoryManager's.
    /// </summary>
    public sealed class StoryManagerProxy
    {
        /// <summary>
        /// Starts the story with the id (StoryManager.ActivateStoryByFlag).
        /// </summary>
        public void ActivateStoryByFlag(int storyId, params object[] args)
        {
            StorySystem.StoryManager.Instance.ActivateStoryByFlag(storyId, args);
        }

        /// <summary>
        /// Sends the running stories a message.
        /// </summary>
        public void SendMessage(string msgId, params object[] args)
        {
            StorySystem.StoryManager.Instance.SendMessage(msgId, args);
        }

        /// <summary>
        /// The global story variables.
        /// </summary>
        public Dictionary<string, object> GetGlobalVariables()
        {
            return StorySystem.StoryManager.Instance.GetGlobalVariables();
        }

        /// <summary>
        /// Stops every running story (StoryManager.ShieldAllStory).
        /// </summary>
        public void ShieldAllStory()
        {
            StorySystem.StoryManager.Instance.ShieldAllStory();
        }

        /// <summary>
        /// Ticks the running stories.
        /// </summary>
        public void Tick()
        {
            StorySystem.StoryManager.Instance.Tick();
        }

        public static StoryManagerProxy GetInstance()
        {
            return s_Instance;
        }
        private static StoryManagerProxy s_Instance = new StoryManagerProxy();
    }
}
