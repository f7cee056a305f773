/*
 * Reads a variable name and one value from a call. On execution it evaluates the value and stores
 * it on the instance under that name, finishing in the same tick.
 */
namespace StorySystem.CommonCommands
{
    /// <summary>
    /// assign(@name, value) sets a local variable, assign(@@name, value) a global one.
    /// </summary>
    public sealed class AssignCommand : IStoryCommand
    {
        private string m_VarName = null;
        private IStoryValue<object> m_Value = new StoryValue<object>();

        public void Init(ScriptableData.ISyntaxComponent config)
        {
            ScriptableData.CallData callData = config as ScriptableData.CallData;
            // A call with fewer than two parameters, or whose first parameter does not start with
            // '@', is rejected and leaves m_VarName null, so Execute does nothing. Parameters
            // after the second are ignored.
            if (null == callData || callData.GetParamNum() < 2 || !callData.GetParamId(0).StartsWith("@"))
            {
                MitaTec.LogSystem.Error("assign(@name, value) expected, line {0}", null != config ? config.GetLine() : -1);
                return;
            }
            m_VarName = callData.GetParamId(0);
            m_Value.InitFromDsl(callData.GetParam(1));
        }

        public IStoryCommand Clone()
        {
            AssignCommand obj = new AssignCommand();
            obj.m_VarName = m_VarName;
            obj.m_Value = m_Value.Clone();
            return obj;
        }

        public void Reset()
        {
        }

        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            m_Value.Substitute(iterator, args);
        }

        public bool Execute(StoryInstance instance, long currentTime)
        {
            if (null != m_VarName)
            {
                m_Value.Evaluate(instance);
                // The name keeps its @ or @@ prefix; SetVariable receives it exactly as written.
                instance.SetVariable(m_VarName, m_Value.Value);
            }
            return false;
        }

        public void Analyze(StoryInstance instance)
        {
            m_Value.Analyze(instance);
        }
    }
}
