/*
 * Resolves one typed parameter of a command or value. InitFromDsl decides once what the token is:
 * a constant parsed and cast at once, a message argument, the iterator, a local or global
 * variable, or a proxy that StoryValueManager builds for a name(...) call. Substitute stores the
 * iterator and arguments and drops non-constant results. Evaluate reads the source for the kind
 * and casts it to T with StoryValueHelper.CastTo, so for $ and $$ values Substitute must run
 * before Evaluate.
 */
using System.Collections.Generic;

namespace StorySystem
{
    /// <summary>
    /// A typed value of a command or another value. It is one of:
    ///   a constant (number, string, true/false or a bare name);
    ///   $0, $1 ...: the arguments of the message the handler runs for; $$: the iterator;
    ///   @name: a local variable of the story instance, or the global variable of that name when the
    ///   story has no such local (the code sets globals such as "@Level"); @@name: a global variable;
    ///   name(...): a value registered in StoryValueManager, evaluated each time.
    /// A variable that is not set evaluates to default(T) with HaveValue false.
    /// </summary>
    public sealed class StoryValue<T> : IStoryValue<T>
    {
        private const int c_KindConstant = 0;
        private const int c_KindArg = 1;
        private const int c_KindIterator = 2;
        private const int c_KindLocal = 3;
        private const int c_KindGlobal = 4;
        private const int c_KindProxy = 5;

        /// <summary>
        /// Chosen once by InitFromDsl; Evaluate switches on it and has no case for constants, so
        /// their parsed value is kept for every run.
        /// </summary>
        private int m_Kind = c_KindConstant;
        private int m_ArgIndex = -1;
        private string m_VariableName = null;
        private IStoryValue<object> m_Proxy = null;
        /// <summary>
        /// Set by Substitute and not copied by Clone, so a clone needs its own Substitute before it
        /// can evaluate arguments or the iterator.
        /// </summary>
        private object m_Iterator = null;
        private object[] m_Args = null;
        private bool m_HaveValue = false;
        private T m_Value = default(T);
        private int m_Flag = StoryValueHelper.c_Constant;

        public StoryValue()
        {
        }

        public void InitFromDsl(ScriptableData.ISyntaxComponent param)
        {
            m_Proxy = null;
            ScriptableData.ValueData val = param as ScriptableData.ValueData;
            if (null != val)
            {
                string id = val.GetId();
                // The two-character prefixes are tested first because "$$" also starts with '$'
                // and "@@" with '@'; a lone "$" or "@" fails the length test and becomes a
                // constant.
                if (val.IsId() && id.StartsWith("$$"))
                {
                    m_Kind = c_KindIterator;
                    m_Flag = StoryValueHelper.c_Arg;
                }
                else if (val.IsId() && id.Length > 1 && id[0] == '$')
                {
                    m_Kind = c_KindArg;
                    m_Flag = StoryValueHelper.c_Arg;
                    if (!int.TryParse(id.Substring(1), out m_ArgIndex))
                    {
                        MitaTec.LogSystem.Error("StoryValue: bad argument name {0}, line {1}", id, val.GetLine());
                        // TryParse leaves 0 on failure, so the index is set to -1 to make Evaluate
                        // clear the value instead of reading $0.
                        m_ArgIndex = -1;
                    }
                }
                else if (val.IsId() && id.StartsWith("@@"))
                {
                    m_Kind = c_KindGlobal;
                    m_VariableName = id;
                    m_Flag = StoryValueHelper.c_Instance;
                }
                else if (val.IsId() && id.Length > 1 && id[0] == '@')
                {
                    m_Kind = c_KindLocal;
                    m_VariableName = id;
                    m_Flag = StoryValueHelper.c_Instance;
                }
                else
                {
                    m_Kind = c_KindConstant;
                    m_Flag = StoryValueHelper.c_Constant;
                    // A constant is parsed and cast once and marked as having a value; for T int,
                    // the token 1.5 becomes 1.
                    m_Value = StoryValueHelper.CastTo<T>(StoryValueHelper.ParseConstant(val));
                    m_HaveValue = true;
                }
                return;
            }
            // No parameter at all leaves a constant; on a fresh instance HaveValue stays false and
            // Value is default(T).
            if (null == param)
            {
                m_Kind = c_KindConstant;
                m_Flag = StoryValueHelper.c_Constant;
                return;
            }
            // Any other syntax is looked up by its id; the proxy's flag is taken over so callers
            // can tell whether the nested call depends on arguments or on the instance.
            m_Proxy = StoryValueManager.Instance.CalcValue(param);
            if (null != m_Proxy)
            {
                m_Kind = c_KindProxy;
                m_Flag = m_Proxy.Flag;
            }
            else
            {
                // An unregistered name is logged and left as a constant with no value.
                MitaTec.LogSystem.Error("StoryValue: unknown value {0}, line {1}", param.GetId(), param.GetLine());
                m_Kind = c_KindConstant;
                m_Flag = StoryValueHelper.c_Constant;
            }
        }

        public IStoryValue<T> Clone()
        {
            StoryValue<T> obj = new StoryValue<T>();
            obj.m_Kind = m_Kind;
            obj.m_ArgIndex = m_ArgIndex;
            obj.m_VariableName = m_VariableName;
            if (null != m_Proxy)
            {
                obj.m_Proxy = m_Proxy.Clone();
            }
            obj.m_HaveValue = m_HaveValue;
            obj.m_Value = m_Value;
            obj.m_Flag = m_Flag;
            return obj;
        }

        public void Substitute(object iterator, object[] args)
        {
            m_Iterator = iterator;
            m_Args = args;
            // Constants keep their value across runs; every other kind drops its previous result
            // so nothing from the last message is read before Evaluate.
            if (m_Kind != c_KindConstant)
            {
                m_HaveValue = false;
            }
            if (null != m_Proxy)
            {
                m_Proxy.Substitute(iterator, args);
            }
        }

        public void Evaluate(StoryInstance instance)
        {
            switch (m_Kind)
            {
                case c_KindArg:
                    // An index outside the arguments, or no arguments at all, clears the value;
                    // for example, $2 with two arguments has none.
                    if (null != m_Args && m_ArgIndex >= 0 && m_ArgIndex < m_Args.Length)
                    {
                        SetValue(m_Args[m_ArgIndex]);
                    }
                    else
                    {
                        ClearValue();
                    }
                    break;
                case c_KindIterator:
                    // The iterator is taken as it is, so a null iterator still gives HaveValue
                    // true with default(T).
                    SetValue(m_Iterator);
                    break;
                case c_KindLocal:
                    // A local wins; when the instance has no such local, the same key is read from
                    // the global variables, and a key missing there too leaves no value.
                    if (null != instance && instance.LocalVariables.ContainsKey(m_VariableName))
                    {
                        ReadVariable(instance.LocalVariables);
                    }
                    else
                    {
                        ReadVariable(null != instance ? instance.GlobalVariables : null);
                    }
                    break;
                case c_KindGlobal:
                    ReadVariable(null != instance ? instance.GlobalVariables : null);
                    break;
                case c_KindProxy:
                    m_Proxy.Evaluate(instance);
                    if (m_Proxy.HaveValue)
                    {
                        SetValue(m_Proxy.Value);
                    }
                    else
                    {
                        ClearValue();
                    }
                    break;
            }
        }

        public void Analyze(StoryInstance instance)
        {
            if (null != m_Proxy)
            {
                m_Proxy.Analyze(instance);
            }
        }

        public bool HaveValue
        {
            get { return m_HaveValue; }
        }
        public T Value
        {
            get { return m_Value; }
        }
        public int Flag
        {
            get { return m_Flag; }
        }

        private void ReadVariable(Dictionary<string, object> vars)
        {
            object v;
            if (null != vars && vars.TryGetValue(m_VariableName, out v))
            {
                SetValue(v);
            }
            else
            {
                ClearValue();
            }
        }

        /// <summary>
        /// HaveValue is set even when the cast fails: for T int, a variable holding "abc" gives 0
        /// with HaveValue true, and "2.7" gives 2.
        /// </summary>
        private void SetValue(object v)
        {
            m_Value = StoryValueHelper.CastTo<T>(v);
            m_HaveValue = true;
        }

        private void ClearValue()
        {
            m_Value = default(T);
            m_HaveValue = false;
        }
    }
}
