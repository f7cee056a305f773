/*
 * Stores one token's text, type code and source line; the line stays -1 unless the three-argument
 * constructor or SetLine sets it. Validity needs non-null text and a type from 0 to MAX_TYPE.
 * ToScriptString puts string tokens in quotes through QuoteString and prints every other type as
 * raw text.
 */
namespace ScriptableData
{
    /// <summary>
    /// A single token: an identifier (also @var, @@global and $arg names), a number or a string.
    /// </summary>
    public class ValueData : AbstractSyntaxComponent
    {
        private string m_Id = null;
        private int m_Type = ID_TOKEN;
        private int m_Line = -1;

        public ValueData()
        {
        }
        public ValueData(string val)
        {
            m_Id = val;
            m_Type = ID_TOKEN;
        }
        public ValueData(string val, int type)
        {
            m_Id = val;
            m_Type = type;
        }
        public ValueData(string val, int type, int line)
        {
            m_Id = val;
            m_Type = type;
            m_Line = line;
        }

        public override bool IsValid()
        {
            // A type set through SetType outside 0..MAX_TYPE makes the token invalid, even when
            // its text is set.
            return null != m_Id && m_Type >= 0 && m_Type <= MAX_TYPE;
        }
        public override string GetId()
        {
            return m_Id;
        }
        public override int GetIdType()
        {
            return m_Type;
        }
        public override int GetLine()
        {
            return m_Line;
        }
        public override string ToScriptString()
        {
            if (null == m_Id)
            {
                // A default-constructed token has null text and prints as nothing instead of
                // failing.
                return string.Empty;
            }
            if (m_Type == STRING_TOKEN)
            {
                return QuoteString(m_Id);
            }
            return m_Id;
        }

        public bool IsId()
        {
            return m_Type == ID_TOKEN;
        }
        public bool IsNumber()
        {
            return m_Type == NUM_TOKEN;
        }
        public bool IsString()
        {
            return m_Type == STRING_TOKEN;
        }
        public void SetId(string id)
        {
            m_Id = id;
        }
        public void SetType(int type)
        {
            m_Type = type;
        }
        public void SetLine(int line)
        {
            m_Line = line;
        }
    }
}
