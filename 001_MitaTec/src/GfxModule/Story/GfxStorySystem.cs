using MitaTec;

namespace GfxModule.Story
{
    /// <summary>
    /// The screens' side of the stories: the stories run on the logic side, so a start or a message
    /// goes over LogicForGfxThread and reaches them on the logic tick.
    /// </summary>
    public sealed class GfxStorySystem
    {
        public void StartStory(int storyId)
        {
            LogicForGfxThread.QueueLogicAction<int, object[]>(StorySystem.StoryManager.Instance.ActivateStoryByFlag, storyId, new object[0]);
        }

        public void SendMessage(string msgId, params object[] args)
        {
            LogicForGfxThread.SendStoryMessage(msgId, args);
        }

        public static GfxStorySystem Instance
        {
            get { return s_Instance; }
        }
        private static GfxStorySystem s_Instance = new GfxStorySystem();
    }
}
