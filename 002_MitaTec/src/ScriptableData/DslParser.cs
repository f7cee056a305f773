/*
 * Turns script text into a list of ScriptableDataInfo statements. Next is a one-token lexer that
 * keeps the current token in m_Kind, m_Token and m_TokenLine; the parse methods read that token,
 * decide, then call Next or Expect to advance. Statements are made of functions, functions of a
 * call and an optional braced body, and calls of a value name with parameter lists that are
 * themselves statements. Any error is thrown as DslParseException, caught in Parse and recorded in
 * Errors.
 */
using System.Collections.Generic;
using System.Text;

namespace ScriptableData
{
    /// <summary>
    /// Recursive descent parser of the script syntax described on ScriptableDataFile. It stops at the
    /// first error.
    /// </summary>
    internal sealed class DslParser
    {
        private enum TokenKind
        {
            End,
            Id,
            Number,
            String,
            Punct,
        }

        /// <summary>
        /// Thrown by Error and caught only in Parse, it unwinds every nested parse call at once.
        /// </summary>
        private sealed class DslParseException : System.Exception
        {
            internal DslParseException(string msg) : base(msg)
            {
            }
        }

        private string m_Text;
        private string m_ResourceName;
        /// <summary>
        /// m_Pos and m_Line are the lexer's read position and current line; m_Line counts only '\n'
        /// characters.
        /// </summary>
        private int m_Pos = 0;
        private int m_Line = 1;
        /// <summary>
        /// The current lookahead token; m_TokenLine is the line where it starts and is what error
        /// messages report.
        /// </summary>
        private TokenKind m_Kind = TokenKind.End;
        private string m_Token = string.Empty;
        private int m_TokenLine = 1;
        private List<string> m_Errors = new List<string>();

        internal DslParser(string text, string resourceName)
        {
            m_Text = null == text ? string.Empty : text;
            m_ResourceName = null == resourceName ? string.Empty : resourceName;
        }

        internal List<string> Errors
        {
            get { return m_Errors; }
        }

        internal List<ScriptableDataInfo> Parse()
        {
            List<ScriptableDataInfo> infos = new List<ScriptableDataInfo>();
            try
            {
                // Loads the first token; every parse method expects the current token to be loaded
                // already.
                Next();
                while (m_Kind != TokenKind.End)
                {
                    if (IsPunct(";"))
                    {
                        Next();
                        continue;
                    }
                    ScriptableDataInfo info = new ScriptableDataInfo();
                    info.ResourceName = m_ResourceName;
                    ParseStatementInto(info);
                    infos.Add(info);
                    if (m_Kind != TokenKind.End)
                    {
                        // Statements must be separated by ';' except the last, so "a; b" and "a;
                        // b;" parse but "a b" fails here on b.
                        Expect(";");
                    }
                }
            }
            catch (DslParseException ex)
            {
                m_Errors.Add(ex.Message);
                // A text with any error yields no statements, only the message in Errors.
                infos.Clear();
            }
            return infos;
        }

        /// <summary>
        /// Collects functions into one statement while each has a body and a value token follows,
        /// so if(a){x;} else {y;} becomes one statement of two functions.
        /// </summary>
        private void ParseStatementInto(StatementData statement)
        {
            for (; ; )
            {
                FunctionData func = ParseFunction();
                statement.Functions.Add(func);
                // Only a function with a body may be followed by another one in the same statement.
                if (!func.HaveStatement() || !IsValueToken())
                {
                    break;
                }
            }
        }

        /// <summary>
        /// A statement inside a body or a parameter list, in its plainest form.
        /// </summary>
        private ISyntaxComponent ParseStatement()
        {
            StatementData statement = new StatementData();
            ParseStatementInto(statement);
            // Narrows the result to the simplest node: several functions stay a StatementData, a
            // bodied function a FunctionData, a call with parentheses a CallData, and a bare name
            // such as x its ValueData; f() stays a CallData though empty.
            if (statement.GetFunctionNum() > 1)
            {
                return statement;
            }
            FunctionData func = statement.First;
            if (func.HaveStatement())
            {
                return func;
            }
            CallData call = func.Call;
            if (call.HaveParam())
            {
                return call;
            }
            return call.Name;
        }

        private FunctionData ParseFunction()
        {
            FunctionData func = new FunctionData();
            func.Call = ParseCall();
            if (IsPunct("{"))
            {
                Next();
                func.SetHaveStatement(true);
                // Inside a body, extra ';' are skipped and the last statement may omit its ';', so
                // {a; b} and {a;; b;} both give two statements.
                while (!IsPunct("}"))
                {
                    if (m_Kind == TokenKind.End)
                    {
                        throw Error("'}' expected before the end of the text");
                    }
                    if (IsPunct(";"))
                    {
                        Next();
                        continue;
                    }
                    func.AddStatement(ParseStatement());
                    if (!IsPunct("}"))
                    {
                        Expect(";");
                    }
                }
                Next();
            }
            return func;
        }

        private CallData ParseCall()
        {
            if (!IsValueToken())
            {
                throw Error(string.Format("a name, number or string expected, found '{0}'", DescribeToken()));
            }
            // The token kind decides the name's type code; a string token holds the text without
            // its quotes.
            int type = m_Kind == TokenKind.Number ? AbstractSyntaxComponent.NUM_TOKEN : (m_Kind == TokenKind.String ? AbstractSyntaxComponent.STRING_TOKEN : AbstractSyntaxComponent.ID_TOKEN);
            CallData call = new CallData();
            call.Name = new ValueData(m_Token, type, m_TokenLine);
            Next();
            while (IsPunct("("))
            {
                // Runs once per '(' group: for f(a)(b)(c) the call nests as ((f(a))(b))(c), with
                // the last list outermost.
                if (call.HaveParam())
                {
                    // f(a)(b): the call so far becomes the name of the next one.
                    CallData outer = new CallData();
                    outer.Call = call;
                    call = outer;
                }
                Next();
                call.SetParamClass(CallData.PARAM_CLASS_PARENTHESIS);
                // Empty parentheses still set the parameter class, so f() differs from a bare f.
                // Parameters are full statements separated by ','.
                if (!IsPunct(")"))
                {
                    for (; ; )
                    {
                        call.AddParam(ParseStatement());
                        if (IsPunct(","))
                        {
                            Next();
                            continue;
                        }
                        break;
                    }
                }
                Expect(")");
            }
            return call;
        }

        private bool IsValueToken()
        {
            return m_Kind == TokenKind.Id || m_Kind == TokenKind.Number || m_Kind == TokenKind.String;
        }

        private bool IsPunct(string p)
        {
            return m_Kind == TokenKind.Punct && m_Token == p;
        }

        private void Expect(string p)
        {
            if (!IsPunct(p))
            {
                throw Error(string.Format("'{0}' expected, found '{1}'", p, DescribeToken()));
            }
            Next();
        }

        private string DescribeToken()
        {
            return m_Kind == TokenKind.End ? "end of text" : m_Token;
        }

        /// <summary>
        /// Builds the message as resource(line): text, e.g. "a.txt(3): ';' expected, found 'b'";
        /// the caller throws it.
        /// </summary>
        private DslParseException Error(string msg)
        {
            return new DslParseException(string.Format("{0}({1}): {2}", m_ResourceName, m_TokenLine, msg));
        }

        private static bool IsIdChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '@' || c == '$' || c == '#';
        }

        private char Peek(int offset)
        {
            int ix = m_Pos + offset;
            return ix < m_Text.Length ? m_Text[ix] : '\0';
        }

        private void SkipSpaceAndComments()
        {
            while (m_Pos < m_Text.Length)
            {
                char c = m_Text[m_Pos];
                if (c == '\n')
                {
                    ++m_Line;
                    ++m_Pos;
                }
                else if (char.IsWhiteSpace(c))
                {
                    ++m_Pos;
                }
                else if (c == '/' && Peek(1) == '/')
                {
                    // A line comment stops before its '\n', which the next pass counts as a line.
                    while (m_Pos < m_Text.Length && m_Text[m_Pos] != '\n')
                    {
                        ++m_Pos;
                    }
                }
                else if (c == '/' && Peek(1) == '*')
                {
                    int startLine = m_Line;
                    m_Pos += 2;
                    for (; ; )
                    {
                        if (m_Pos >= m_Text.Length)
                        {
                            // An unclosed block comment is reported at the line where it opened,
                            // not at the end of the text.
                            m_TokenLine = startLine;
                            throw Error("comment not closed");
                        }
                        if (m_Text[m_Pos] == '*' && Peek(1) == '/')
                        {
                            m_Pos += 2;
                            break;
                        }
                        if (m_Text[m_Pos] == '\n')
                        {
                            ++m_Line;
                        }
                        ++m_Pos;
                    }
                }
                else
                {
                    break;
                }
            }
        }

        private void Next()
        {
            SkipSpaceAndComments();
            m_TokenLine = m_Line;
            if (m_Pos >= m_Text.Length)
            {
                m_Kind = TokenKind.End;
                m_Token = string.Empty;
                return;
            }
            char c = m_Text[m_Pos];
            // Tested in this order because IsIdChar also accepts digits and '.': a number must be
            // recognised before an id.
            if (c == '(' || c == ')' || c == '{' || c == '}' || c == ',' || c == ';')
            {
                m_Kind = TokenKind.Punct;
                m_Token = c.ToString();
                ++m_Pos;
            }
            else if (c == '"' || c == '\'')
            {
                m_Kind = TokenKind.String;
                m_Token = ReadString(c);
            }
            else if (char.IsDigit(c) || ((c == '-' || c == '+' || c == '.') && char.IsDigit(Peek(1))) || ((c == '-' || c == '+') && Peek(1) == '.' && char.IsDigit(Peek(2))))
            {
                // Numbers start with a digit, a sign or '.' before a digit, or a sign and '.'
                // before a digit: -5, .5 and +.5 qualify, while .x is an id and a lone - is
                // rejected.
                m_Kind = TokenKind.Number;
                m_Token = ReadNumber();
            }
            else if (IsIdChar(c))
            {
                int start = m_Pos;
                while (m_Pos < m_Text.Length && IsIdChar(m_Text[m_Pos]))
                {
                    ++m_Pos;
                }
                m_Kind = TokenKind.Id;
                m_Token = m_Text.Substring(start, m_Pos - start);
            }
            else
            {
                // Stores the character before throwing; an unknown character such as '=' ends the
                // parse.
                m_Kind = TokenKind.Punct;
                m_Token = c.ToString();
                throw Error(string.Format("unexpected character '{0}'", c));
            }
        }

        private string ReadString(char quote)
        {
            StringBuilder sb = new StringBuilder();
            ++m_Pos;
            for (; ; )
            {
                if (m_Pos >= m_Text.Length)
                {
                    throw Error("string not closed");
                }
                char c = m_Text[m_Pos++];
                if (c == quote)
                {
                    break;
                }
                if (c == '\n')
                {
                    ++m_Line;
                }
                // Escapes \n, \r, \t and \0 become control characters and any other escaped
                // character stands for itself, so \" gives a quote. A backslash as the last
                // character is kept and the string then fails as unclosed.
                if (c == '\\' && m_Pos < m_Text.Length)
                {
                    char e = m_Text[m_Pos++];
                    switch (e)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case '0': sb.Append('\0'); break;
                        default: sb.Append(e); break;
                    }
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        private string ReadNumber()
        {
            int start = m_Pos;
            if (m_Text[m_Pos] == '-' || m_Text[m_Pos] == '+')
            {
                ++m_Pos;
            }
            // A 0x or 0X prefix takes hex digits only, with no fraction or exponent, e.g. -0x1F.
            if (Peek(0) == '0' && (Peek(1) == 'x' || Peek(1) == 'X'))
            {
                m_Pos += 2;
                while (m_Pos < m_Text.Length && System.Uri.IsHexDigit(m_Text[m_Pos]))
                {
                    ++m_Pos;
                }
            }
            else
            {
                while (m_Pos < m_Text.Length && char.IsDigit(m_Text[m_Pos]))
                {
                    ++m_Pos;
                }
                // A '.' joins the number only when a digit follows it, so 1.x lexes as 1 then the
                // id .x.
                if (Peek(0) == '.' && char.IsDigit(Peek(1)))
                {
                    ++m_Pos;
                    while (m_Pos < m_Text.Length && char.IsDigit(m_Text[m_Pos]))
                    {
                        ++m_Pos;
                    }
                }
                if ((Peek(0) == 'e' || Peek(0) == 'E') && (char.IsDigit(Peek(1)) || ((Peek(1) == '-' || Peek(1) == '+') && char.IsDigit(Peek(2)))))
                {
                    // Skips the 'e' and the sign or first digit at once, then the remaining
                    // digits: 1.5e-3 and 2E8 are whole numbers, while a bare 2e fails as a bad
                    // number below.
                    m_Pos += 2;
                    while (m_Pos < m_Text.Length && char.IsDigit(m_Text[m_Pos]))
                    {
                        ++m_Pos;
                    }
                }
            }
            // A letter or other id character right after the number is an error, e.g. 12ab reports
            // bad number '12a'; a '.' is allowed and starts the next token.
            if (m_Pos < m_Text.Length && IsIdChar(m_Text[m_Pos]) && m_Text[m_Pos] != '.')
            {
                throw Error(string.Format("bad number '{0}'", m_Text.Substring(start, m_Pos - start + 1)));
            }
            return m_Text.Substring(start, m_Pos - start);
        }
    }
}
