/*
 * Builds parallel lists of conditions and bodies from an if, elseif, else chain, where a null
 * condition stands for else. On the first Execute of a run it picks the first branch that holds
 * and prepares only that body. From then on it forwards each tick to that body until the body
 * finishes. The Prepare arguments are saved because the chosen body is prepared later, inside
 * Execute.
 */
using System.Collections.Generic;

namespace StorySystem.CommonCommands
{
    /// <summary>
    /// if(cond) { ... } elseif(cond) { ... } else { ... }: the conditions are evaluated in order when
    /// the command starts and the body of the first true one runs (0, "" and an unset value are
    /// false).
    /// </summary>
    public sealed class IfElseCommand : IStoryCommand
    {
        /// <summary>
        /// Entry i of m_Conditions always pairs with entry i of m_Bodies: Init and Clone append to
        /// both lists together.
        /// </summary>
        private List<IStoryValue<object>> m_Conditions = new List<IStoryValue<object>>();
        private List<StoryCommandList> m_Bodies = new List<StoryCommandList>();
        /// <summary>
        /// -1 means that no branch has been chosen yet or that none matched.
        /// </summary>
        private int m_Selected = -1;
        private bool m_Started = false;
        private object m_Iterator = null;
        private object[] m_Args = null;

        public void Init(ScriptableData.ISyntaxComponent config)
        {
            List<ScriptableData.FunctionData> funcs = new List<ScriptableData.FunctionData>();
            ScriptableData.StatementData statement = config as ScriptableData.StatementData;
            if (null != statement)
            {
                funcs.AddRange(statement.Functions);
            }
            else if (config is ScriptableData.FunctionData)
            {
                funcs.Add((ScriptableData.FunctionData)config);
            }
            for (int i = 0; i < funcs.Count; ++i)
            {
                ScriptableData.FunctionData func = funcs[i];
                string id = func.GetId();
                IStoryValue<object> cond = null;
                // if is accepted only as the first function, and elseif only after it. Anything
                // else falls through to the check below.
                if ((id == "if" && i == 0) || (id == "elseif" && i > 0))
                {
                    cond = new StoryValue<object>();
                    // Only the first parameter becomes the condition; any further parameters are
                    // ignored.
                    cond.InitFromDsl(func.Call.GetParam(0));
                }
                else if (id != "else" || i == 0 || i != funcs.Count - 1)
                {
                    MitaTec.LogSystem.Error("if: unexpected {0}, line {1}", id, func.GetLine());
                    continue;
                }
                StoryCommandList body = new StoryCommandList();
                body.Load(func.Statements);
                m_Conditions.Add(cond);
                m_Bodies.Add(body);
            }
            // Reached with no functions when the config is neither a statement nor a function.
            if (funcs.Count <= 0)
            {
                MitaTec.LogSystem.Error("if(cond) {{ ... }} expected, line {0}", null != config ? config.GetLine() : -1);
            }
        }

        public IStoryCommand Clone()
        {
            IfElseCommand obj = new IfElseCommand();
            for (int i = 0; i < m_Conditions.Count; ++i)
            {
                obj.m_Conditions.Add(null != m_Conditions[i] ? m_Conditions[i].Clone() : null);
                obj.m_Bodies.Add(m_Bodies[i].Clone());
            }
            return obj;
        }

        public void Reset()
        {
            m_Selected = -1;
            m_Started = false;
            for (int i = 0; i < m_Bodies.Count; ++i)
            {
                m_Bodies[i].Reset();
            }
        }

        public void Prepare(StoryInstance instance, object iterator, object[] args)
        {
            m_Iterator = iterator;
            m_Args = args;
            for (int i = 0; i < m_Conditions.Count; ++i)
            {
                if (null != m_Conditions[i])
                {
                    m_Conditions[i].Substitute(iterator, args);
                }
            }
        }

        public bool Execute(StoryInstance instance, long currentTime)
        {
            if (!m_Started)
            {
                m_Started = true;
                for (int i = 0; i < m_Conditions.Count; ++i)
                {
                    IStoryValue<object> cond = m_Conditions[i];
                    if (null != cond)
                    {
                        cond.Evaluate(instance);
                    }
                    // A branch is taken when it is an else, or when its condition produced a value
                    // that IsTrueValue accepts; a condition without a value counts as false. For
                    // example, in if(0){...} else{...} the first test fails and index 1 is
                    // selected.
                    if (null == cond || (cond.HaveValue && StoryOperatorValue.IsTrueValue(cond.Value)))
                    {
                        m_Selected = i;
                        // Only the selected body is prepared, using the iterator and arguments
                        // saved in Prepare.
                        m_Bodies[i].Prepare(instance, m_Iterator, m_Args);
                        break;
                    }
                }
            }
            if (m_Selected < 0)
            {
                // No branch matched, so the command finishes at once.
                return false;
            }
            // Conditions are not evaluated again on later ticks, because m_Started stays true
            // until Reset.
            return m_Bodies[m_Selected].Execute(instance, currentTime);
        }

        public void Analyze(StoryInstance instance)
        {
            for (int i = 0; i < m_Conditions.Count; ++i)
            {
                if (null != m_Conditions[i])
                {
                    m_Conditions[i].Analyze(instance);
                }
                m_Bodies[i].Analyze(instance);
            }
        }
    }
}
