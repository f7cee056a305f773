using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// onmessage("name") { ... }: the commands run when the story gets the message. Messages that
    /// arrive while the handler runs wait in order and run one after another; $0, $1 ... are the
    /// arguments of the message being handled.
    /// </summary>
    public sealed class StoryMessageHandler
    {
        private string m_MessageId = string.Empty;
        private StoryCommandList m_Commands = new StoryCommandList();
        private Queue<object[]> m_PendingArgs = new Queue<object[]>();
        private bool m_IsTriggered = false;

        public string MessageId
        {
            get { return m_MessageId; }
        }
        public bool IsTriggered
        {
            get { return m_IsTriggered; }
        }
        public int PendingCount
        {
            get { return m_PendingArgs.Count; }
        }

        public void Load(ScriptableData.FunctionData handlerConfig)
        {
            m_MessageId = handlerConfig.Call.GetParamId(0);
            m_Commands.Load(handlerConfig.Statements);
        }

        public StoryMessageHandler Clone()
        {
            StoryMessageHandler obj = new StoryMessageHandler();
            obj.m_MessageId = m_MessageId;
            obj.m_Commands = m_Commands.Clone();
            return obj;
        }

        public void Reset()
        {
            m_PendingArgs.Clear();
            m_IsTriggered = false;
            m_Commands.Reset();
        }

        public void Enqueue(object[] args)
        {
            m_PendingArgs.Enqueue(null == args ? new object[0] : args);
        }

        /// <summary>
        /// Runs the current message's commands on; when they are done, the next waiting message
        /// starts on the next tick.
        /// </summary>
        public void Tick(StoryInstance instance, long currentTime)
        {
            if (!m_IsTriggered)
            {
                if (m_PendingArgs.Count <= 0)
                {
                    return;
                }
                object[] args = m_PendingArgs.Dequeue();
                m_Commands.Prepare(instance, null, args);
                m_IsTriggered = true;
            }
            if (!m_Commands.Execute(instance, currentTime))
            {
                m_IsTriggered = false;
            }
        }

        public void Analyze(StoryInstance instance)
        {
            m_Commands.Analyze(instance);
        }
    }
}
