namespace StorySystem
{
    /// <summary>
    /// Base of a command written as name(p1, p2, ...): the parameters are read into P, evaluated once
    /// at the start of each run, and handed to ExecCommand on every tick of the run. ExecCommand
    /// returns true while the command has more to do.
    /// </summary>
    public abstract class SimpleStoryCommandBase<C, P> : IStoryCommand
        where C : SimpleStoryCommandBase<C, P>, new()
        where P : IStoryValueParam, new()
    {
        private P m_Params = new P();
        private bool m_LastExecResult = false;

        public void Init(ScriptableData.ISyntaxComponent config)
        {
            ScriptableData.CallData callData = config as ScriptableData.CallData;
            if (null != callData)
            {
                m_Params.InitFromDsl(callData, 0);
            }
        }

        public IStoryCommand Clone()
        {
            C cmd = new C();
            cmd.m_Params = (P)m_Params.Clone();
            return cmd;
        }

        public void Reset()
        {
            m_LastExecResult = false;
            ResetState();
        }

        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            m_Params.Substitute(iterator, args);
        }

        public bool Execute(StoryInstance instance, long currentTime)
        {
            if (!m_LastExecResult)
            {
                m_Params.Evaluate(instance);
            }
            m_LastExecResult = ExecCommand(instance, m_Params, currentTime);
            return m_LastExecResult;
        }

        public void Analyze(StoryInstance instance)
        {
            m_Params.Analyze(instance);
        }

        protected virtual void ResetState()
        {
        }

        protected abstract bool ExecCommand(StoryInstance instance, P _params, long currentTime);
    }
}
