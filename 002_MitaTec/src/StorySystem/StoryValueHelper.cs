using System;
using System.Globalization;

namespace StorySystem
{
    /// <summary>
    /// The bits of IStoryValue.Flag and the conversion of evaluated values to a parameter's type.
    /// </summary>
    public static class StoryValueHelper
    {
        public const int c_Constant = 0;
        public const int c_Arg = 1;
        public const int c_Instance = 2;

        public static bool HaveArg(int flag)
        {
            return (flag & c_Arg) != 0;
        }
        public static bool HaveInstance(int flag)
        {
            return (flag & c_Instance) != 0;
        }
        public static bool IsConstant(int flag)
        {
            return flag == c_Constant;
        }

        /// <summary>
        /// Converts v to T: a value of type T as it is, numbers and strings by the invariant culture,
        /// null or a failed conversion as default(T).
        /// </summary>
        public static T CastTo<T>(object v)
        {
            if (v is T)
            {
                return (T)v;
            }
            if (null == v)
            {
                return default(T);
            }
            Type t = typeof(T);
            if (t == typeof(string))
            {
                return (T)(object)Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            try
            {
                if (t.IsEnum)
                {
                    if (v is string)
                    {
                        return (T)Enum.Parse(t, (string)v, true);
                    }
                    return (T)Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.InvariantCulture));
                }
                if (v is string && (t == typeof(int) || t == typeof(long) || t == typeof(uint) || t == typeof(ulong) || t == typeof(short)))
                {
                    // "1.5" read as an int parameter is cut to 1, as a cast in the code would.
                    double d = double.Parse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture);
                    return (T)Convert.ChangeType((long)d, t, CultureInfo.InvariantCulture);
                }
                if ((v is float || v is double) && (t == typeof(int) || t == typeof(long)))
                {
                    return (T)Convert.ChangeType((long)Convert.ToDouble(v, CultureInfo.InvariantCulture), t, CultureInfo.InvariantCulture);
                }
                return (T)Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// The constant a number or string token stands for: an int when it is one, else a float;
        /// strings and names as they are.
        /// </summary>
        public static object ParseConstant(ScriptableData.ValueData val)
        {
            string id = val.GetId();
            if (val.IsNumber())
            {
                int iv;
                if (id.StartsWith("0x") || id.StartsWith("0X"))
                {
                    return Convert.ToInt32(id.Substring(2), 16);
                }
                if (int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out iv))
                {
                    return iv;
                }
                long lv;
                if (long.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out lv))
                {
                    return lv;
                }
                return float.Parse(id, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (val.IsId())
            {
                if (id == "true")
                {
                    return true;
                }
                if (id == "false")
                {
                    return false;
                }
            }
            return id;
        }
    }
}
