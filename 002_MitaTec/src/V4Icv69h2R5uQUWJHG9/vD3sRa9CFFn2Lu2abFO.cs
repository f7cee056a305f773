using System.Collections.Generic;

namespace V4Icv69h2R5uQUWJHG9
{
    /// <summary>
    /// The story system under the names the scene code calls it by; the work is StoryManager's.
    /// </summary>
    public sealed class vD3sRa9CFFn2Lu2abFO
    {
        /// <summary>
        /// Starts the story with the id (StoryManager.ActivateStoryByFlag).
        /// </summary>
        public void UowOKI1trO(int storyId, params object[] args)
        {
            StorySystem.StoryManager.Instance.ActivateStoryByFlag(storyId, args);
        }

        /// <summary>
        /// Sends the running stories a message.
        /// </summary>
        public void emkObB6aox(string msgId, params object[] args)
        {
            StorySystem.StoryManager.Instance.SendMessage(msgId, args);
        }

        /// <summary>
        /// The global story variables.
        /// </summary>
        public Dictionary<string, object> cW9OUFCCFK()
        {
            return StorySystem.StoryManager.Instance.GetGlobalVariables();
        }

        /// <summary>
        /// Stops every running story (StoryManager.ShieldAllStory).
        /// </summary>
        public void ftpOQSWIsB()
        {
            StorySystem.StoryManager.Instance.ShieldAllStory();
        }

        /// <summary>
        /// Ticks the running stories.
        /// </summary>
        public void QwHO4USaem()
        {
            StorySystem.StoryManager.Instance.Tick();
        }

        public static vD3sRa9CFFn2Lu2abFO gFQOzts7Ae()
        {
            return s_Instance;
        }
        private static vD3sRa9CFFn2Lu2abFO s_Instance = new vD3sRa9CFFn2Lu2abFO();
    }
}
