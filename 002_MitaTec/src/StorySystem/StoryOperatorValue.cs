/*
 * Evaluates the script's arithmetic, comparison, logic and format calls. Register maps all fifteen
 * operator names to this one class, and each built instance learns its operator from the call's id
 * in InitFromDsl, which also wraps every argument in a StoryValue<object> and ORs the operands'
 * flags together. For each run, Substitute passes the message arguments down and drops the cached
 * result. Evaluate then evaluates the operands and lets Calc combine their values into m_Value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace StorySystem
{
    /// <summary>
    /// The general operator values: add, sub, mul, div, mod (ints stay ints, otherwise floats),
    /// eq, ne, gt, ge, lt, le (numbers by value, other things by their text), and, or, not (ints,
    /// 0 is false), and format(fmt, args...). Comparisons and logic yield 1 or 0.
    /// </summary>
    public sealed class StoryOperatorValue : IStoryValue<object>
    {
        private static readonly string[] s_Operators = new string[] { "add", "sub", "mul", "div", "mod", "eq", "ne", "gt", "ge", "lt", "le", "and", "or", "not", "format" };

        internal static void Register(StoryValueManager manager)
        {
            // StoryValueManager keeps the first factory registered under a name, and its
            // constructor runs this before GameStoryValues.Register, so these operator names take
            // precedence over a game value of the same name.
            for (int i = 0; i < s_Operators.Length; ++i)
            {
                manager.RegisterValueFactory(s_Operators[i], new StoryValueFactoryHelper<StoryOperatorValue>());
            }
        }

        private string m_Operator = string.Empty;
        private List<IStoryValue<object>> m_Operands = new List<IStoryValue<object>>();
        private bool m_HaveValue = false;
        private object m_Value = null;
        private int m_Flag = StoryValueHelper.c_Constant;

        public void InitFromDsl(ScriptableData.ISyntaxComponent param)
        {
            ScriptableData.CallData callData = param as ScriptableData.CallData;
            // A parameter that is not a call leaves the operator empty, so Calc falls through its
            // switch and the value is null.
            if (null == callData)
            {
                return;
            }
            m_Operator = callData.GetId();
            m_Flag = StoryValueHelper.c_Constant;
            for (int i = 0; i < callData.GetParamNum(); ++i)
            {
                StoryValue<object> operand = new StoryValue<object>();
                operand.InitFromDsl(callData.GetParam(i));
                m_Operands.Add(operand);
                m_Flag |= operand.Flag;
            }
        }

        public IStoryValue<object> Clone()
        {
            StoryOperatorValue obj = new StoryOperatorValue();
            obj.m_Operator = m_Operator;
            for (int i = 0; i < m_Operands.Count; ++i)
            {
                obj.m_Operands.Add(m_Operands[i].Clone());
            }
            obj.m_HaveValue = m_HaveValue;
            obj.m_Value = m_Value;
            obj.m_Flag = m_Flag;
            return obj;
        }

        public void Substitute(object iterator, object[] args)
        {
            // The cached result is dropped first so a value computed from the previous arguments
            // is not reported before Evaluate runs again.
            m_HaveValue = false;
            for (int i = 0; i < m_Operands.Count; ++i)
            {
                m_Operands[i].Substitute(iterator, args);
            }
        }

        public void Evaluate(StoryInstance instance)
        {
            for (int i = 0; i < m_Operands.Count; ++i)
            {
                m_Operands[i].Evaluate(instance);
            }
            // Operands must be evaluated before Calc, which only reads their Value; an operand
            // without a value reads as null there.
            m_Value = Calc();
            m_HaveValue = true;
        }

        public void Analyze(StoryInstance instance)
        {
            for (int i = 0; i < m_Operands.Count; ++i)
            {
                m_Operands[i].Analyze(instance);
            }
        }

        public bool HaveValue
        {
            get { return m_HaveValue; }
        }
        public object Value
        {
            get { return m_Value; }
        }
        public int Flag
        {
            get { return m_Flag; }
        }

        /// <summary>
        /// An operand the call did not give reads as null. For example, add(1) sees b as null,
        /// fails the integer test and takes the float path, where null casts to 0f, giving 1f.
        /// </summary>
        private object Operand(int index)
        {
            return index < m_Operands.Count ? m_Operands[index].Value : null;
        }

        private object Calc()
        {
            // Only the first two operands take part in arithmetic, comparison and logic; further
            // operands are evaluated but ignored.
            object a = Operand(0);
            object b = Operand(1);
            switch (m_Operator)
            {
                case "add":
                case "sub":
                case "mul":
                case "div":
                case "mod":
                    return Arithmetic(a, b);
                case "eq":
                    return Compare(a, b) == 0 ? 1 : 0;
                case "ne":
                    return Compare(a, b) != 0 ? 1 : 0;
                case "gt":
                    return Compare(a, b) > 0 ? 1 : 0;
                case "ge":
                    return Compare(a, b) >= 0 ? 1 : 0;
                case "lt":
                    return Compare(a, b) < 0 ? 1 : 0;
                case "le":
                    return Compare(a, b) <= 0 ? 1 : 0;
                case "and":
                    return IsTrue(a) && IsTrue(b) ? 1 : 0;
                case "or":
                    return IsTrue(a) || IsTrue(b) ? 1 : 0;
                case "not":
                    return IsTrue(a) ? 0 : 1;
                case "format":
                    {
                        // The operands after the first become the format arguments, so
                        // format("{0}-{1}", 3, 4) yields "3-4"; with no operands at all the format
                        // string is empty and so is the result.
                        object[] args = new object[m_Operands.Count > 0 ? m_Operands.Count - 1 : 0];
                        for (int i = 0; i < args.Length; ++i)
                        {
                            args[i] = Operand(i + 1);
                        }
                        return string.Format(CultureInfo.InvariantCulture, StoryValueHelper.CastTo<string>(a) ?? string.Empty, args);
                    }
            }
            return null;
        }

        private object Arithmetic(object a, object b)
        {
            // bool counts as an integer here, so add(true, 1) converts true to 1 and yields the
            // int 2.
            if (IsInteger(a) && IsInteger(b))
            {
                long x = Convert.ToInt64(a, CultureInfo.InvariantCulture);
                long y = Convert.ToInt64(b, CultureInfo.InvariantCulture);
                long r = 0;
                switch (m_Operator)
                {
                    case "add": r = x + y; break;
                    case "sub": r = x - y; break;
                    case "mul": r = x * y; break;
                    // Integer division or modulo by zero yields 0 instead of throwing: div(7, 0)
                    // is 0, div(7, 2) is 3.
                    case "div": r = y == 0 ? 0 : x / y; break;
                    case "mod": r = y == 0 ? 0 : x % y; break;
                }
                // The result is narrowed back to int when it fits, so 2000000000 + 2000000000
                // comes back as the long 4000000000 while 3 + 4 comes back as an int.
                if (r >= int.MinValue && r <= int.MaxValue)
                {
                    return (int)r;
                }
                return r;
            }
            // Only add joins text: add("a", 1) gives "a1", whereas sub with a string operand goes
            // on to the float path.
            if (m_Operator == "add" && (a is string || b is string))
            {
                return StoryValueHelper.CastTo<string>(a) + StoryValueHelper.CastTo<string>(b);
            }
            // A string that parses as a number casts to it and anything unconvertible casts to 0f,
            // so sub("5", 2) gives 3f.
            float fx = StoryValueHelper.CastTo<float>(a);
            float fy = StoryValueHelper.CastTo<float>(b);
            switch (m_Operator)
            {
                case "add": return fx + fy;
                case "sub": return fx - fy;
                case "mul": return fx * fy;
                case "div": return fx / fy;
                case "mod": return fx % fy;
            }
            return 0f;
        }

        private static bool IsInteger(object v)
        {
            return v is int || v is long || v is short || v is byte || v is uint || v is bool;
        }

        private static bool IsNumber(object v)
        {
            return IsInteger(v) || v is float || v is double;
        }

        private static int Compare(object a, object b)
        {
            // Numbers compare by value across types, so eq(2, 2.0) is 1. If either side is not a
            // number, both are compared as invariant text by ordinal order. So gt(2, x) with x
            // holding the string "10" is 1 because '2' sorts after '1', and a null operand sorts
            // before any text.
            if (IsNumber(a) && IsNumber(b))
            {
                return Convert.ToDouble(a, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(b, CultureInfo.InvariantCulture));
            }
            return string.CompareOrdinal(StoryValueHelper.CastTo<string>(a), StoryValueHelper.CastTo<string>(b));
        }

        /// <summary>
        /// This is the truth rule used by and, or and not. Null is false and a bool is itself. A
        /// number is true when it is not zero, a string when it is not empty, and any other object
        /// is false.
        /// </summary>
        private static bool IsTrue(object v)
        {
            if (null == v)
            {
                return false;
            }
            if (v is bool)
            {
                return (bool)v;
            }
            if (IsNumber(v))
            {
                return Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
            }
            string s = v as string;
            return !string.IsNullOrEmpty(s);
        }

        /// <summary>
        /// Gives other classes in the assembly the same truth rule the operators use.
        /// </summary>
        internal static bool IsTrueValue(object v)
        {
            return IsTrue(v);
        }
    }
}
