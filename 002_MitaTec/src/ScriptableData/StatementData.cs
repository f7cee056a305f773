/*
 * Holds a chain of functions written back to back and sends every identity query to the first one.
 * When the chain is empty it falls back to an empty id, the plain token type and line -1.
 * ToScriptString joins each function's text with single spaces, so if(a){b;} followed by else{c;}
 * prints as the two pieces separated by one space.
 */
using System.Collections.Generic;
using System.Text;

namespace ScriptableData
{
    /// <summary>
    /// Functions written one after another without a separator, such as
    /// if(a) { ... } else { ... }. Its id is the id of the first function.
    /// </summary>
    public class StatementData : AbstractSyntaxComponent
    {
        private List<FunctionData> m_Functions = new List<FunctionData>();

        public StatementData()
        {
        }

        public override bool IsValid()
        {
            // Only the first function is checked, so later functions in the chain can be invalid
            // without changing the result.
            return m_Functions.Count > 0 && m_Functions[0].IsValid();
        }
        public override string GetId()
        {
            if (m_Functions.Count <= 0)
            {
                return string.Empty;
            }
            return m_Functions[0].GetId();
        }
        public override int GetIdType()
        {
            if (m_Functions.Count <= 0)
            {
                return ID_TOKEN;
            }
            return m_Functions[0].GetIdType();
        }
        public override int GetLine()
        {
            if (m_Functions.Count <= 0)
            {
                return -1;
            }
            return m_Functions[0].GetLine();
        }
        public override string ToScriptString()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < m_Functions.Count; ++i)
            {
                if (i > 0)
                {
                    sb.Append(' ');
                }
                sb.Append(m_Functions[i].ToScriptString());
            }
            return sb.ToString();
        }

        public List<FunctionData> Functions
        {
            get { return m_Functions; }
        }
        public int GetFunctionNum()
        {
            return m_Functions.Count;
        }
        public FunctionData GetFunction(int index)
        {
            // Out-of-range indexes give null, the same as the body lookup in FunctionData.
            if (index < 0 || index >= m_Functions.Count)
            {
                return null;
            }
            return m_Functions[index];
        }
        public FunctionData First
        {
            // First and Last are the same object when the chain holds one function, and both are
            // null when it is empty.
            get { return m_Functions.Count > 0 ? m_Functions[0] : null; }
        }
        public FunctionData Last
        {
            get { return m_Functions.Count > 0 ? m_Functions[m_Functions.Count - 1] : null; }
        }
    }
}
