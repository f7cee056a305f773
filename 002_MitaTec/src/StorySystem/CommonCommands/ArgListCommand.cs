/*
 * Collects every parameter of a call into a list of object-typed story values. On each run it
 * substitutes the message arguments into them, evaluates them in order, and hands the resulting
 * array to the subclass's Run. Execute always returns false, so each of these commands finishes in
 * the tick it starts.
 */
using System.Collections.Generic;

namespace StorySystem.CommonCommands
{
    /// <summary>
    /// Base of the general commands that take any number of values: name(v0, v1, ...).
    /// </summary>
    public abstract class ArgListCommand : IStoryCommand
    {
        private List<IStoryValue<object>> m_Values = new List<IStoryValue<object>>();

        public void Init(ScriptableData.ISyntaxComponent config)
        {
            ScriptableData.CallData callData = config as ScriptableData.CallData;
            // Any config other than a call, such as a function with a body, leaves the list empty,
            // and Run then receives a zero-length array.
            if (null == callData)
            {
                return;
            }
            for (int i = 0; i < callData.GetParamNum(); ++i)
            {
                StoryValue<object> val = new StoryValue<object>();
                val.InitFromDsl(callData.GetParam(i));
                m_Values.Add(val);
            }
        }

        public IStoryCommand Clone()
        {
            // NewCommand supplies the concrete subclass, and each value is copied through its own
            // Clone into the new command's list.
            ArgListCommand obj = NewCommand();
            for (int i = 0; i < m_Values.Count; ++i)
            {
                obj.m_Values.Add(m_Values[i].Clone());
            }
            return obj;
        }

        public void Reset()
        {
        }

        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            for (int i = 0; i < m_Values.Count; ++i)
            {
                m_Values[i].Substitute(iterator, args);
            }
        }

        public bool Execute(StoryInstance instance, long currentTime)
        {
            // A new array is built on every Execute and filled in parameter order, so values[0] is
            // always the first parameter.
            object[] values = new object[m_Values.Count];
            for (int i = 0; i < m_Values.Count; ++i)
            {
                m_Values[i].Evaluate(instance);
                values[i] = m_Values[i].Value;
            }
            Run(instance, values);
            return false;
        }

        public void Analyze(StoryInstance instance)
        {
            for (int i = 0; i < m_Values.Count; ++i)
            {
                m_Values[i].Analyze(instance);
            }
        }

        protected abstract ArgListCommand NewCommand();
        protected abstract void Run(StoryInstance instance, object[] values);
    }
}
