namespace MitaTec
{
    /// <summary>
    /// The world's way to send the running stories a message (an NPC died, the boss is down, ...).
    /// </summary>
    public sealed class Interpreter
    {
        public void SendMessage(string msgId, params object[] args)
        {
            StorySystem.StoryManager.Instance.SendMessage(msgId, args);
        }

        public static Interpreter Instance
        {
            get { return s_Instance; }
        }
        private static Interpreter s_Instance = new Interpreter();
    }
}
