/*
 * Holds one call node: a name that is either a value or an inner call, an ordered parameter list,
 * and a flag for whether parentheses were written. The Name and Call setters keep the two name
 * forms exclusive, and the id, id type and line queries walk down the inner calls to the first
 * value name. ToScriptString rebuilds the written text from that chain.
 */
using System.Collections.Generic;
using System.Text;

namespace ScriptableData
{
    /// <summary>
    /// A name with a parameter list, name(p0, p1, ...). The name is a value, or a call itself for
    /// chained lists such as f(a)(b). A call written without parentheses has no parameter list
    /// (HaveParam is false) and stands for its name alone.
    /// </summary>
    public class CallData : AbstractSyntaxComponent
    {
        public const int PARAM_CLASS_NOTHING = 0;
        public const int PARAM_CLASS_PARENTHESIS = 1;

        private ValueData m_Name = null;
        private CallData m_Call = null;
        private List<ISyntaxComponent> m_Params = new List<ISyntaxComponent>();
        /// <summary>
        /// Starts as PARAM_CLASS_NOTHING; DslParser sets PARAM_CLASS_PARENTHESIS on seeing '(', and
        /// parameters only print once it is set.
        /// </summary>
        private int m_ParamClass = PARAM_CLASS_NOTHING;

        public CallData()
        {
        }

        /// <summary>
        /// A call with parentheses counts as valid even without a valid name; with neither it is
        /// invalid.
        /// </summary>
        public override bool IsValid()
        {
            return HaveId() || HaveParam();
        }
        /// <summary>
        /// For f(a)(b) the outer call has no value name, so the lookup goes to its inner call f(a)
        /// and returns "f"; with no name at all the result is empty.
        /// </summary>
        public override string GetId()
        {
            if (null != m_Name)
            {
                return m_Name.GetId();
            }
            if (null != m_Call)
            {
                return m_Call.GetId();
            }
            return string.Empty;
        }
        public override int GetIdType()
        {
            if (null != m_Name)
            {
                return m_Name.GetIdType();
            }
            if (null != m_Call)
            {
                return m_Call.GetIdType();
            }
            return ID_TOKEN;
        }
        /// <summary>
        /// -1 marks a call with no name to take a line from.
        /// </summary>
        public override int GetLine()
        {
            if (null != m_Name)
            {
                return m_Name.GetLine();
            }
            if (null != m_Call)
            {
                return m_Call.GetLine();
            }
            return -1;
        }
        /// <summary>
        /// The inner call prints first with its own parameters: f(a)(b) gives "f(a)" then "(b)".
        /// Parameters added while HaveParam is false are not printed.
        /// </summary>
        public override string ToScriptString()
        {
            StringBuilder sb = new StringBuilder();
            if (null != m_Name)
            {
                sb.Append(m_Name.ToScriptString());
            }
            else if (null != m_Call)
            {
                sb.Append(m_Call.ToScriptString());
            }
            if (HaveParam())
            {
                sb.Append('(');
                for (int i = 0; i < m_Params.Count; ++i)
                {
                    if (i > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(m_Params[i].ToScriptString());
                }
                sb.Append(')');
            }
            return sb.ToString();
        }

        public bool HaveId()
        {
            return (null != m_Name && m_Name.IsValid()) || (null != m_Call && m_Call.HaveId());
        }
        /// <summary>
        /// True when the call was written with parentheses, even empty ones.
        /// </summary>
        public bool HaveParam()
        {
            return m_ParamClass != PARAM_CLASS_NOTHING;
        }
        /// <summary>
        /// True for f(a)(b): the name of this call is the call f(a).
        /// </summary>
        public bool IsHighOrder
        {
            get { return null != m_Call; }
        }
        public ValueData Name
        {
            get { return m_Name; }
            // Setting a name drops any inner call, and setting Call drops the name, so at most one
            // is held.
            set { m_Name = value; m_Call = null; }
        }
        public CallData Call
        {
            get { return m_Call; }
            set { m_Call = value; m_Name = null; }
        }
        public List<ISyntaxComponent> Params
        {
            get { return m_Params; }
        }
        public int GetParamClass()
        {
            return m_ParamClass;
        }
        public void SetParamClass(int paramClass)
        {
            m_ParamClass = paramClass;
        }
        public int GetParamNum()
        {
            return m_Params.Count;
        }
        /// <summary>
        /// Out-of-range indexes give null rather than throwing; GetParamId turns that into an empty
        /// id.
        /// </summary>
        public ISyntaxComponent GetParam(int index)
        {
            if (index < 0 || index >= m_Params.Count)
            {
                return null;
            }
            return m_Params[index];
        }
        public string GetParamId(int index)
        {
            ISyntaxComponent param = GetParam(index);
            if (null == param)
            {
                return string.Empty;
            }
            return param.GetId();
        }
        public void AddParam(ISyntaxComponent param)
        {
            m_Params.Add(param);
        }
        public void AddParams(string id)
        {
            m_Params.Add(new ValueData(id));
        }
    }
}
