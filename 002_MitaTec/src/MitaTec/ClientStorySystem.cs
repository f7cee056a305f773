namespace MitaTec
{
    /// <summary>
    /// The client's stories as the room-server scenes reach them: a message to the running stories.
    /// </summary>
    public sealed class ClientStorySystem
    {
        public void SendMessage(string msgId, params object[] args)
        {
            StorySystem.StoryManager.Instance.SendMessage(msgId, args);
        }

        public static ClientStorySystem Instance
        {
            get { return s_Instance; }
        }
        private static ClientStorySystem s_Instance = new ClientStorySystem();
    }
}
