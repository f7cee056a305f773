/*
 * Tests its condition each time the body is not running. While the condition holds, it prepares
 * and runs the body and returns true on every tick, so the owning list stays on this command. It
 * finishes only on a tick where the condition is false.
 */
namespace StorySystem.CommonCommands
{
    /// <summary>
    /// while(cond) { ... }: runs the body while cond is true. Each round of the body ends the tick,
    /// so a body without a wait runs once a tick and never holds the frame.
    /// </summary>
    public sealed class WhileCommand : IStoryCommand
    {
        private IStoryValue<object> m_Condition = new StoryValue<object>();
        private StoryCommandList m_Body = new StoryCommandList();
        /// <summary>
        /// True from the moment the body is prepared until the body reports done. While it is
        /// false, the next Execute tests the condition again.
        /// </summary>
        private bool m_InBody = false;
        private object m_Iterator = null;
        private object[] m_Args = null;

        public void Init(ScriptableData.ISyntaxComponent config)
        {
            ScriptableData.FunctionData func = config as ScriptableData.FunctionData;
            // Anything other than a function whose call has a parameter is logged and returns
            // without reading a condition or a body.
            if (null == func || !func.Call.HaveParam())
            {
                MitaTec.LogSystem.Error("while(cond) {{ ... }} expected, line {0}", null != config ? config.GetLine() : -1);
                return;
            }
            m_Condition.InitFromDsl(func.Call.GetParam(0));
            m_Body.Load(func.Statements);
        }

        public IStoryCommand Clone()
        {
            WhileCommand obj = new WhileCommand();
            obj.m_Condition = m_Condition.Clone();
            obj.m_Body = m_Body.Clone();
            return obj;
        }

        public void Reset()
        {
            m_InBody = false;
            m_Body.Reset();
        }

        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            m_Iterator = iterator;
            m_Args = args;
        }

        public bool Execute(StoryInstance instance, long currentTime)
        {
            if (!m_InBody)
            {
                // Substitution happens here rather than in Prepare, so each round starts from the
                // saved iterator and arguments.
                m_Condition.Substitute(m_Iterator, m_Args);
                m_Condition.Evaluate(instance);
                if (!m_Condition.HaveValue || !StoryOperatorValue.IsTrueValue(m_Condition.Value))
                {
                    return false;
                }
                m_Body.Prepare(instance, m_Iterator, m_Args);
                m_InBody = true;
            }
            // True is still returned when the body finishes. The condition is only tested on the
            // next tick, so each round costs at least one tick.
            if (!m_Body.Execute(instance, currentTime))
            {
                m_InBody = false;
            }
            return true;
        }

        public void Analyze(StoryInstance instance)
        {
            m_Condition.Analyze(instance);
            m_Body.Analyze(instance);
        }
    }
}
