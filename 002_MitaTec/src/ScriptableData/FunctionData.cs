/*
 * Holds one parsed function: an optional call head, an ordered list of body statements, and a flag
 * for whether braces were written. The id, id type, line and validity all come from the call, with
 * fallbacks when the call is unset. ToScriptString rebuilds source text as the call followed by
 * the braced body.
 */
using System.Collections.Generic;
using System.Text;

namespace ScriptableData
{
    /// <summary>
    /// A call followed by a body in braces: name(params) { statement; statement; }.
    /// </summary>
    public class FunctionData : AbstractSyntaxComponent
    {
        private CallData m_Call = null;
        private List<ISyntaxComponent> m_Statements = new List<ISyntaxComponent>();
        /// <summary>
        /// Kept apart from the statement count, so an empty body written as {} still prints with
        /// braces, while a bare call prints none.
        /// </summary>
        private bool m_HaveStatement = false;

        public FunctionData()
        {
        }

        public override bool IsValid()
        {
            return null != m_Call && m_Call.IsValid();
        }
        public override string GetId()
        {
            if (null == m_Call)
            {
                return string.Empty;
            }
            return m_Call.GetId();
        }
        public override int GetIdType()
        {
            if (null == m_Call)
            {
                // Without a call the function reports the plain identifier type and an empty id,
                // the same as a blank token.
                return ID_TOKEN;
            }
            return m_Call.GetIdType();
        }
        public override int GetLine()
        {
            if (null == m_Call)
            {
                return -1;
            }
            return m_Call.GetLine();
        }
        public override string ToScriptString()
        {
            StringBuilder sb = new StringBuilder();
            if (null != m_Call)
            {
                sb.Append(m_Call.ToScriptString());
            }
            if (m_HaveStatement)
            {
                sb.Append('{');
                // Every statement, the last included, is followed by ';', so a body of a and b
                // prints as {a;b;}. A flagged but empty body prints as {}.
                for (int i = 0; i < m_Statements.Count; ++i)
                {
                    sb.Append(m_Statements[i].ToScriptString());
                    sb.Append(';');
                }
                sb.Append('}');
            }
            return sb.ToString();
        }

        public CallData Call
        {
            get { return m_Call; }
            set { m_Call = value; }
        }
        public List<ISyntaxComponent> Statements
        {
            // Returned live and without a setter, so callers may edit the list directly;
            // AddStatement does nothing more than Add on it.
            get { return m_Statements; }
        }
        /// <summary>
        /// True when the function was written with braces, even empty ones.
        /// </summary>
        public bool HaveStatement()
        {
            return m_HaveStatement;
        }
        public void SetHaveStatement(bool have)
        {
            m_HaveStatement = have;
        }
        public int GetStatementNum()
        {
            return m_Statements.Count;
        }
        public ISyntaxComponent GetStatement(int index)
        {
            // Out-of-range indexes, negative ones included, give null instead of throwing.
            if (index < 0 || index >= m_Statements.Count)
            {
                return null;
            }
            return m_Statements[index];
        }
        public void AddStatement(ISyntaxComponent statement)
        {
            m_Statements.Add(statement);
        }
    }
}
