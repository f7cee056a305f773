using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// The commands of a body, run in order: a command that returns true from Execute holds the
    /// list there until a later tick.
    /// </summary>
    public sealed class StoryCommandList
    {
        private List<IStoryCommand> m_Commands = new List<IStoryCommand>();
        private int m_Current = 0;

        /// <summary>
        /// Builds the commands of the statements; a statement whose command is unknown is logged and
        /// left out.
        /// </summary>
        public void Load(IList<ScriptableData.ISyntaxComponent> statements)
        {
            for (int i = 0; i < statements.Count; ++i)
            {
                IStoryCommand cmd = StoryCommandManager.Instance.CreateCommand(statements[i]);
                if (null != cmd)
                {
                    m_Commands.Add(cmd);
                }
            }
        }

        public StoryCommandList Clone()
        {
            StoryCommandList obj = new StoryCommandList();
            for (int i = 0; i < m_Commands.Count; ++i)
            {
                obj.m_Commands.Add(m_Commands[i].Clone());
            }
            return obj;
        }

        public int Count
        {
            get { return m_Commands.Count; }
        }

        public void Reset()
        {
            m_Current = 0;
            for (int i = 0; i < m_Commands.Count; ++i)
            {
                m_Commands[i].Reset();
            }
        }

        /// <summary>
        /// Starts a run of the list with these arguments.
        /// </summary>
        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            m_Current = 0;
            for (int i = 0; i < m_Commands.Count; ++i)
            {
                m_Commands[i].Reset();
                m_Commands[i].Prepare(instance, iterator, args);
            }
        }

        /// <summary>
        /// Runs on from where the list stopped; true while a command still waits.
        /// </summary>
        public bool Execute(StoryInstance instance, long currentTime)
        {
            while (m_Current < m_Commands.Count)
            {
                if (m_Commands[m_Current].Execute(instance, currentTime))
                {
                    return true;
                }
                ++m_Current;
                if (instance.IsTerminated)
                {
                    return false;
                }
            }
            return false;
        }

        public void Analyze(StoryInstance instance)
        {
            for (int i = 0; i < m_Commands.Count; ++i)
            {
                m_Commands[i].Analyze(instance);
            }
        }
    }
}
