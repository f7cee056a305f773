/*
 * Base of the syntax tree nodes: it fixes the token kind codes, renders any node as script text
 * through ToString, and quotes strings for that text.
 */
namespace ScriptableData
{
    /// <summary>
    /// Token kinds of a value and the separators of a call's parameter list.
    /// </summary>
    public abstract class AbstractSyntaxComponent : ISyntaxComponent
    {
        public const int ID_TOKEN = 0;
        public const int NUM_TOKEN = 1;
        public const int STRING_TOKEN = 2;
        /// <summary>
        /// MAX_TYPE equals STRING_TOKEN, the highest of the three kind codes.
        /// </summary>
        public const int MAX_TYPE = 2;

        public abstract bool IsValid();
        public abstract string GetId();
        public abstract int GetIdType();
        public abstract int GetLine();
        public abstract string ToScriptString();

        public override string ToString()
        {
            return ToScriptString();
        }

        /// <summary>
        /// Wraps str in double quotes and escapes quote, backslash, newline, carriage return and
        /// tab, so a"b becomes "a\"b"; DslParser.ReadString undoes these escapes. A null str throws
        /// at str.Length.
        /// </summary>
        internal static string QuoteString(string str)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(str.Length + 2);
            sb.Append('"');
            for (int i = 0; i < str.Length; ++i)
            {
                char c = str[i];
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default: sb.Append(c); break;
                }
            }
            sb.Append('"');
            return sb.ToString();
        }
    }
}
