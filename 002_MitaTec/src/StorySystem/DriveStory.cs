namespace StorySystem
{
    /// <summary>
    /// Hands a story message that came from outside the stories (a server notice) to the running
    /// stories.
    /// </summary>
    public sealed class DriveStory
    {
        public void InjectGFxMessage(string msgId, params object[] args)
        {
            StoryManager.Instance.SendMessage(msgId, args);
        }

        public static DriveStory Instance()
        {
            return s_Instance;
        }
        private static DriveStory s_Instance = new DriveStory();
    }
}
