/*
 * These classes hold a command's leading typed parameters, from none up to four. InitFromDsl reads
 * the call's parameters from startIndex onward into StoryValue slots and records in m_HaveN which
 * slots the call supplied. Substitute, Evaluate and Analyze then visit only those slots, from the
 * first onward, so an unsupplied slot keeps its default state. Clone copies each slot with its
 * flag, but a slot's arguments are not copied, so Substitute must run on the copy before Evaluate,
 * after which ParamNValue gives the evaluated value.
 */
namespace StorySystem
{
    /// <summary>
    /// Parameter lists of zero to four typed values. A parameter the call does not give keeps
    /// default(T) as its value.
    /// </summary>
    public sealed class StoryValueParam : IStoryValueParam
    {
        /// <summary>
        /// With no parameters there is nothing to read, evaluate or copy, so each method is empty
        /// and Clone returns a fresh instance.
        /// </summary>
        public void InitFromDsl(ScriptableData.CallData callData, int startIndex)
        {
        }
        public IStoryValueParam Clone()
        {
            return new StoryValueParam();
        }
        public void Substitute(object iterator, object[] args)
        {
        }
        public void Evaluate(StoryInstance instance)
        {
        }
        public void Analyze(StoryInstance instance)
        {
        }
    }

    public sealed class StoryValueParam<P1> : IStoryValueParam
    {
        private IStoryValue<P1> m_P1 = new StoryValue<P1>();
        /// <summary>
        /// 1 when the call supplied this slot; a 0 slot is skipped by Substitute, Evaluate and
        /// Analyze.
        /// </summary>
        private int m_Have1 = 0;

        public void InitFromDsl(ScriptableData.CallData callData, int startIndex)
        {
            // A null call counts as having no parameters; startIndex skips the leading ones, so
            // with startIndex 1 and a two-parameter call, P1 is read from the second.
            int num = null != callData ? callData.GetParamNum() : 0;
            if (num > startIndex + 0)
            {
                m_P1.InitFromDsl(callData.GetParam(startIndex + 0));
                m_Have1 = 1;
            }
        }
        public IStoryValueParam Clone()
        {
            StoryValueParam<P1> obj = new StoryValueParam<P1>();
            // The slot is cloned even when unsupplied, which only copies its default state.
            obj.m_P1 = m_P1.Clone();
            obj.m_Have1 = m_Have1;
            return obj;
        }
        public void Substitute(object iterator, object[] args)
        {
            // Skipping an unsupplied slot keeps its Value at default(P1) and HaveValue false.
            if (m_Have1 != 0)
            {
                m_P1.Substitute(iterator, args);
            }
        }
        public void Evaluate(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Evaluate(instance);
            }
        }
        public void Analyze(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Analyze(instance);
            }
        }
        /// <summary>
        /// Returns the slot itself so a caller can test HaveValue or Flag; Param1Value gives only
        /// the value, which is default(P1) when the slot was unsupplied or has no value.
        /// </summary>
        public IStoryValue<P1> Param1
        {
            get { return m_P1; }
        }
        public P1 Param1Value
        {
            get { return m_P1.Value; }
        }
    }

    public sealed class StoryValueParam<P1, P2> : IStoryValueParam
    {
        private IStoryValue<P1> m_P1 = new StoryValue<P1>();
        private int m_Have1 = 0;
        private IStoryValue<P2> m_P2 = new StoryValue<P2>();
        private int m_Have2 = 0;

        public void InitFromDsl(ScriptableData.CallData callData, int startIndex)
        {
            int num = null != callData ? callData.GetParamNum() : 0;
            // Slots fill in order, so a later slot is supplied only when every earlier one is:
            // with startIndex 0, a one-parameter call sets m_Have1 but leaves P2 unread.
            if (num > startIndex + 0)
            {
                m_P1.InitFromDsl(callData.GetParam(startIndex + 0));
                m_Have1 = 1;
            }
            if (num > startIndex + 1)
            {
                m_P2.InitFromDsl(callData.GetParam(startIndex + 1));
                m_Have2 = 1;
            }
        }
        public IStoryValueParam Clone()
        {
            StoryValueParam<P1, P2> obj = new StoryValueParam<P1, P2>();
            // Each slot is cloned on its own so the copy and this instance can later be
            // substituted with different arguments.
            obj.m_P1 = m_P1.Clone();
            obj.m_Have1 = m_Have1;
            obj.m_P2 = m_P2.Clone();
            obj.m_Have2 = m_Have2;
            return obj;
        }
        public void Substitute(object iterator, object[] args)
        {
            // Both supplied slots get the same iterator and arguments, so $0 in either slot names
            // the same message argument.
            if (m_Have1 != 0)
            {
                m_P1.Substitute(iterator, args);
            }
            if (m_Have2 != 0)
            {
                m_P2.Substitute(iterator, args);
            }
        }
        public void Evaluate(StoryInstance instance)
        {
            // Slots are evaluated first to last; a proxy slot, such as a nested operator call,
            // evaluates its own operands inside this step.
            if (m_Have1 != 0)
            {
                m_P1.Evaluate(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Evaluate(instance);
            }
        }
        public void Analyze(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Analyze(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Analyze(instance);
            }
        }
        public IStoryValue<P1> Param1
        {
            get { return m_P1; }
        }
        public P1 Param1Value
        {
            get { return m_P1.Value; }
        }
        /// <summary>
        /// With a one-parameter call this is a StoryValue that was never initialized, so its
        /// HaveValue is false.
        /// </summary>
        public IStoryValue<P2> Param2
        {
            get { return m_P2; }
        }
        public P2 Param2Value
        {
            get { return m_P2.Value; }
        }
    }

    public sealed class StoryValueParam<P1, P2, P3> : IStoryValueParam
    {
        private IStoryValue<P1> m_P1 = new StoryValue<P1>();
        private int m_Have1 = 0;
        private IStoryValue<P2> m_P2 = new StoryValue<P2>();
        private int m_Have2 = 0;
        private IStoryValue<P3> m_P3 = new StoryValue<P3>();
        private int m_Have3 = 0;

        public void InitFromDsl(ScriptableData.CallData callData, int startIndex)
        {
            // For example, startIndex 1 on a three-parameter call reads parameters 1 and 2 into P1
            // and P2; num 3 is not above 3, so P3 stays unread.
            int num = null != callData ? callData.GetParamNum() : 0;
            if (num > startIndex + 0)
            {
                m_P1.InitFromDsl(callData.GetParam(startIndex + 0));
                m_Have1 = 1;
            }
            if (num > startIndex + 1)
            {
                m_P2.InitFromDsl(callData.GetParam(startIndex + 1));
                m_Have2 = 1;
            }
            if (num > startIndex + 2)
            {
                m_P3.InitFromDsl(callData.GetParam(startIndex + 2));
                m_Have3 = 1;
            }
        }
        public IStoryValueParam Clone()
        {
            StoryValueParam<P1, P2, P3> obj = new StoryValueParam<P1, P2, P3>();
            obj.m_P1 = m_P1.Clone();
            obj.m_Have1 = m_Have1;
            obj.m_P2 = m_P2.Clone();
            obj.m_Have2 = m_Have2;
            obj.m_P3 = m_P3.Clone();
            obj.m_Have3 = m_Have3;
            return obj;
        }
        public void Substitute(object iterator, object[] args)
        {
            if (m_Have1 != 0)
            {
                m_P1.Substitute(iterator, args);
            }
            if (m_Have2 != 0)
            {
                m_P2.Substitute(iterator, args);
            }
            if (m_Have3 != 0)
            {
                m_P3.Substitute(iterator, args);
            }
        }
        /// <summary>
        /// Each Evaluate reads the slots' sources again, so a variable slot gives the variable's
        /// value at this call, not the one seen at the previous Evaluate.
        /// </summary>
        public void Evaluate(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Evaluate(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Evaluate(instance);
            }
            if (m_Have3 != 0)
            {
                m_P3.Evaluate(instance);
            }
        }
        /// <summary>
        /// In StoryValue, Analyze reaches only proxy slots, and through them the nested calls' own
        /// Analyze.
        /// </summary>
        public void Analyze(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Analyze(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Analyze(instance);
            }
            if (m_Have3 != 0)
            {
                m_P3.Analyze(instance);
            }
        }
        public IStoryValue<P1> Param1
        {
            get { return m_P1; }
        }
        public P1 Param1Value
        {
            get { return m_P1.Value; }
        }
        public IStoryValue<P2> Param2
        {
            get { return m_P2; }
        }
        public P2 Param2Value
        {
            get { return m_P2.Value; }
        }
        public IStoryValue<P3> Param3
        {
            get { return m_P3; }
        }
        /// <summary>
        /// Holds whatever the last Evaluate left; Substitute clears only HaveValue, so test
        /// Param3.HaveValue to tell a fresh value from a leftover one.
        /// </summary>
        public P3 Param3Value
        {
            get { return m_P3.Value; }
        }
    }

    public sealed class StoryValueParam<P1, P2, P3, P4> : IStoryValueParam
    {
        private IStoryValue<P1> m_P1 = new StoryValue<P1>();
        private int m_Have1 = 0;
        private IStoryValue<P2> m_P2 = new StoryValue<P2>();
        private int m_Have2 = 0;
        private IStoryValue<P3> m_P3 = new StoryValue<P3>();
        private int m_Have3 = 0;
        private IStoryValue<P4> m_P4 = new StoryValue<P4>();
        private int m_Have4 = 0;

        public void InitFromDsl(ScriptableData.CallData callData, int startIndex)
        {
            // The four tests are independent but monotone in the parameter count; a call with five
            // or more parameters past startIndex still fills only four slots.
            int num = null != callData ? callData.GetParamNum() : 0;
            if (num > startIndex + 0)
            {
                m_P1.InitFromDsl(callData.GetParam(startIndex + 0));
                m_Have1 = 1;
            }
            if (num > startIndex + 1)
            {
                m_P2.InitFromDsl(callData.GetParam(startIndex + 1));
                m_Have2 = 1;
            }
            if (num > startIndex + 2)
            {
                m_P3.InitFromDsl(callData.GetParam(startIndex + 2));
                m_Have3 = 1;
            }
            if (num > startIndex + 3)
            {
                m_P4.InitFromDsl(callData.GetParam(startIndex + 3));
                m_Have4 = 1;
            }
        }
        public IStoryValueParam Clone()
        {
            StoryValueParam<P1, P2, P3, P4> obj = new StoryValueParam<P1, P2, P3, P4>();
            obj.m_P1 = m_P1.Clone();
            obj.m_Have1 = m_Have1;
            obj.m_P2 = m_P2.Clone();
            obj.m_Have2 = m_Have2;
            obj.m_P3 = m_P3.Clone();
            obj.m_Have3 = m_Have3;
            obj.m_P4 = m_P4.Clone();
            obj.m_Have4 = m_Have4;
            return obj;
        }
        public void Substitute(object iterator, object[] args)
        {
            if (m_Have1 != 0)
            {
                m_P1.Substitute(iterator, args);
            }
            if (m_Have2 != 0)
            {
                m_P2.Substitute(iterator, args);
            }
            if (m_Have3 != 0)
            {
                m_P3.Substitute(iterator, args);
            }
            if (m_Have4 != 0)
            {
                m_P4.Substitute(iterator, args);
            }
        }
        public void Evaluate(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Evaluate(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Evaluate(instance);
            }
            if (m_Have3 != 0)
            {
                m_P3.Evaluate(instance);
            }
            if (m_Have4 != 0)
            {
                m_P4.Evaluate(instance);
            }
        }
        public void Analyze(StoryInstance instance)
        {
            if (m_Have1 != 0)
            {
                m_P1.Analyze(instance);
            }
            if (m_Have2 != 0)
            {
                m_P2.Analyze(instance);
            }
            if (m_Have3 != 0)
            {
                m_P3.Analyze(instance);
            }
            if (m_Have4 != 0)
            {
                m_P4.Analyze(instance);
            }
        }
        public IStoryValue<P1> Param1
        {
            get { return m_P1; }
        }
        public P1 Param1Value
        {
            get { return m_P1.Value; }
        }
        public IStoryValue<P2> Param2
        {
            get { return m_P2; }
        }
        public P2 Param2Value
        {
            get { return m_P2.Value; }
        }
        public IStoryValue<P3> Param3
        {
            get { return m_P3; }
        }
        public P3 Param3Value
        {
            get { return m_P3.Value; }
        }
        public IStoryValue<P4> Param4
        {
            get { return m_P4; }
        }
        /// <summary>
        /// An unsupplied fourth slot is never initialized or evaluated, so this stays default(P4)
        /// whenever the call gave fewer than four parameters past startIndex.
        /// </summary>
        public P4 Param4Value
        {
            get { return m_P4.Value; }
        }
    }
}
