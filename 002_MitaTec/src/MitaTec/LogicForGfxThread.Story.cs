namespace MitaTec
{
    public static partial class LogicForGfxThread
    {
        /// <summary>
        /// 表现层向逻辑层的剧情发消息：放入逻辑层的队列，在逻辑层的Tick上送给正在运行的剧情。
        /// </summary>
        public static void SendStoryMessage(string msgId, params object[] args)
        {
            QueueLogicAction<string, object[]>(StorySystem.StoryManager.Instance.SendMessage, msgId, args);
        }
    }
}
