/*
 * Two groups of helpers share one naming scheme. Text-table readers look a column up by name, trim
 * the cell, treat a missing or blank cell as absent and fall back to the default, and parse with
 * the invariant culture, logging any cell they cannot read. Binary-table writers store a value in
 * the table and return its handle, or -1 when the value equals the default. Binary readers turn
 * any negative handle back into the default, so the same default must be given on both sides.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MitaTec
{
    /// <summary>
    /// 读写数据表单元格的工具。
    /// 文本表：按列名取单元格；没有该列或单元格为空时返回缺省值（isMust 为 true 时另记一条错误）。
    /// 列表单元格以 ',' ';' '|' 分隔。
    /// 二进制表：SetValue 把值存入表的池并返回 int 句柄（与缺省值相同时返回 -1），Extract* 用同一张表
    /// 把句柄还原成值。
    /// </summary>
    public static class DBCUtil
    {
        /// <summary>
        /// Any negative handle reads back as the default, not only this one.
        /// </summary>
        public const int c_DefaultHandle = -1;
        /// <summary>
        /// A single cell may mix separators: "1,2;3|4" splits into four items.
        /// </summary>
        private static readonly char[] s_ListSeparators = new char[] { ',', ';', '|' };

        #region 文本表
        public static T ExtractNumeric<T>(DBC_Row node, string col, T def = default(T), bool isMust = false)
        {
            string cell = GetCell(node, col, isMust);
            if (null == cell)
            {
                return def;
            }
            T val;
            // A parse failure is logged with its column and row but not thrown. " 12 " gives 12
            // for int, while "1.5" for int logs an error and returns def.
            if (TryParse<T>(cell, out val))
            {
                return val;
            }
            LogSystem.Error("DBCUtil.ExtractNumeric column {0} row {1}: '{2}' is not a {3}", col, RowOf(node), cell, typeof(T).Name);
            return def;
        }

        public static string ExtractString(DBC_Row node, string col, string def = "", bool isMust = false)
        {
            // The returned value is trimmed, so leading or trailing spaces in the table never
            // reach the caller.
            string cell = GetCell(node, col, isMust);
            if (null == cell)
            {
                return def;
            }
            return cell;
        }

        public static bool ExtractBool(DBC_Row node, string col, bool def = false, bool isMust = false)
        {
            string cell = GetCell(node, col, isMust);
            if (null == cell)
            {
                return def;
            }
            bool val;
            // Accepts true or false in any letter case, or any integer with nonzero meaning true:
            // "1" and "-1" give true, "0" gives false, and "yes" logs an error and returns def.
            if (ParseBool(cell, out val))
            {
                return val;
            }
            LogSystem.Error("DBCUtil.ExtractBool column {0} row {1}: '{2}' is not a bool", col, RowOf(node), cell);
            return def;
        }

        /// <summary>
        /// 列表单元格。没有该列或为空时返回缺省数组的拷贝，缺省为 null 时返回 null。
        /// </summary>
        public static List<T> ExtractNumericList<T>(DBC_Row node, string col, T[] def = null, bool isMust = false)
        {
            string cell = GetCell(node, col, isMust);
            if (null == cell)
            {
                // The default array is copied, so the caller can change the list without touching
                // def.
                return null == def ? null : new List<T>(def);
            }
            List<T> list = new List<T>();
            // Items that do not parse are logged and left out. For int, "1,x;3" gives [1, 3], and
            // a cell where every item is bad gives an empty list, not def.
            foreach (string item in SplitList(cell))
            {
                T val;
                if (TryParse<T>(item, out val))
                {
                    list.Add(val);
                }
                else
                {
                    LogSystem.Error("DBCUtil.ExtractNumericList column {0} row {1}: '{2}' is not a {3}", col, RowOf(node), item, typeof(T).Name);
                }
            }
            return list;
        }

        public static T[] ExtractNumericArray<T>(DBC_Row node, string col, T[] def = null, bool isMust = false)
        {
            List<T> list = ExtractNumericList<T>(node, col, def, isMust);
            // Null passes through when the column is absent and def is null.
            return null == list ? null : list.ToArray();
        }

        public static List<string> ExtractStringList(DBC_Row node, string col, string[] def = null, bool isMust = false)
        {
            string cell = GetCell(node, col, isMust);
            if (null == cell)
            {
                return null == def ? null : new List<string>(def);
            }
            // " a, b||c" gives ["a", "b", "c"]; item content is not checked.
            return new List<string>(SplitList(cell));
        }
        #endregion

        #region 二进制表：读
        public static int ExtractInt(BinaryTable table, int handle, int def = 0)
        {
            // Only the handle's sign decides between the default and a table lookup; a
            // non-negative handle is passed to the table unchecked.
            if (handle < 0)
            {
                return def;
            }
            return table.GetInt(handle);
        }

        public static long ExtractLong(BinaryTable table, int handle, long def = 0)
        {
            if (handle < 0)
            {
                return def;
            }
            return table.GetLong(handle);
        }

        public static bool ExtractBool(BinaryTable table, int handle, bool def = false)
        {
            if (handle < 0)
            {
                return def;
            }
            // Bools are stored as ints, so any nonzero int reads as true.
            return table.GetInt(handle) != 0;
        }

        public static string ExtractString(BinaryTable table, int handle, string def = "")
        {
            if (handle < 0)
            {
                return def;
            }
            return table.GetString(handle);
        }

        /// <summary>
        /// float 也存句柄：记录里的字段有的是 int 有的是 float，句柄是整数，两种字段都原样保存它
        /// </summary>
        public static float ExtractFloat(BinaryTable table, float handle, float def = 0)
        {
            // The cast truncates toward zero, so a stored -1f becomes -1 and yields def. A handle
            // makes the float round trip exactly only up to 16,777,216.
            int h = (int)handle;
            if (h < 0)
            {
                return def;
            }
            // The stored int is the float's bit pattern, reinterpreted without numeric conversion,
            // so the value comes back bit for bit.
            return BitConverter.Int32BitsToSingle(table.GetInt(h));
        }

        public static List<int> ExtractIntList(BinaryTable table, int handle, int[] def = null)
        {
            if (handle < 0)
            {
                return null == def ? null : new List<int>(def);
            }
            return new List<int>(table.GetInts(handle));
        }

        public static int[] ExtractIntArray(BinaryTable table, int handle, int[] def = null)
        {
            if (handle < 0)
            {
                // Cloning keeps callers from changing the shared default array.
                return null == def ? null : (int[])def.Clone();
            }
            return table.GetInts(handle);
        }

        public static List<float> ExtractFloatList(BinaryTable table, int handle, float[] def = null)
        {
            if (handle < 0)
            {
                return null == def ? null : new List<float>(def);
            }
            int[] bits = table.GetInts(handle);
            List<float> list = new List<float>(bits.Length);
            foreach (int b in bits)
            {
                // Each int is a float bit pattern written by the float-list SetValue.
                list.Add(BitConverter.Int32BitsToSingle(b));
            }
            return list;
        }

        public static List<string> ExtractStringList(BinaryTable table, int handle, string[] def = null)
        {
            if (handle < 0)
            {
                return null == def ? null : new List<string>(def);
            }
            int[] handles = table.GetInts(handle);
            List<string> list = new List<string>(handles.Length);
            foreach (int h in handles)
            {
                // The stored ints are themselves string handles, one per item.
                list.Add(table.GetString(h));
            }
            return list;
        }
        #endregion

        #region 二进制表：写
        public static int SetValue(BinaryTable table, int val, int def = 0)
        {
            // Nothing is added for a default value. SetValue(t, 0) returns -1, and ExtractInt(t,
            // -1, 0) gives 0 back; reading with a different def, such as 5, would give 5 instead.
            if (val == def)
            {
                return c_DefaultHandle;
            }
            return table.AddInt(val);
        }

        /// <summary>
        /// def has no default value here, so every caller states it.
        /// </summary>
        public static int SetValue(BinaryTable table, long val, long def)
        {
            if (val == def)
            {
                return c_DefaultHandle;
            }
            return table.AddLong(val);
        }

        public static int SetValue(BinaryTable table, bool val, bool def = false)
        {
            if (val == def)
            {
                return c_DefaultHandle;
            }
            // Stored as 1 or 0, matching ExtractBool's nonzero test.
            return table.AddInt(val ? 1 : 0);
        }

        /// <summary>
        /// null 与缺省值一样读回缺省值
        /// </summary>
        public static int SetValue(BinaryTable table, string val, string def)
        {
            // A null string takes the default handle, so it reads back as the reader's def rather
            // than null.
            if (null == val || val == def)
            {
                return c_DefaultHandle;
            }
            return table.AddString(val);
        }

        public static int SetValue(BinaryTable table, float val, float def)
        {
            // Exact equality decides; NaN never equals def, so NaN is always stored.
            if (val == def)
            {
                return c_DefaultHandle;
            }
            // The bit pattern is stored instead of a rounded number, so ExtractFloat restores the
            // exact value.
            return table.AddInt(BitConverter.SingleToInt32Bits(val));
        }

        public static int SetValue(BinaryTable table, List<int> val, int[] def)
        {
            // def is not compared for lists. Only null gives -1, so an empty list is stored and
            // reads back empty, while null reads back as a copy of the reader's def.
            if (null == val)
            {
                return c_DefaultHandle;
            }
            return table.AddInts(val);
        }

        public static int SetValue(BinaryTable table, int[] val, int[] def)
        {
            if (null == val)
            {
                return c_DefaultHandle;
            }
            return table.AddInts(val);
        }

        public static int SetValue(BinaryTable table, List<float> val, float[] def)
        {
            if (null == val)
            {
                return c_DefaultHandle;
            }
            int[] bits = new int[val.Count];
            for (int i = 0; i < val.Count; ++i)
            {
                bits[i] = BitConverter.SingleToInt32Bits(val[i]);
            }
            return table.AddInts(bits);
        }

        public static int SetValue(BinaryTable table, List<string> val, string[] def)
        {
            if (null == val)
            {
                return c_DefaultHandle;
            }
            int[] handles = new int[val.Count];
            for (int i = 0; i < val.Count; ++i)
            {
                // Each string is added first and its handle kept, so the list is stored as an int
                // array of string handles; a null item reads back as an empty string.
                handles[i] = table.AddString(val[i] ?? string.Empty);
            }
            return table.AddInts(handles);
        }

        /// <summary>
        /// SetValue&lt;int&gt; / SetValue&lt;string&gt; 等显式泛型写法，按类型转到上面的重载
        /// </summary>
        public static int SetValue<T>(BinaryTable table, T val, T def) where T : IConvertible
        {
            // Boxing to object lets the generic value be cast to its concrete type. The calls then
            // bind to the non-generic overloads above, so this method does not recurse.
            object v = val;
            object d = def;
            if (typeof(T) == typeof(int))
            {
                return SetValue(table, (int)v, (int)d);
            }
            if (typeof(T) == typeof(string))
            {
                return SetValue(table, (string)v, (string)d);
            }
            if (typeof(T) == typeof(bool))
            {
                return SetValue(table, (bool)v, (bool)d);
            }
            if (typeof(T) == typeof(long))
            {
                return SetValue(table, (long)v, (long)d);
            }
            // float and every other T are refused here, although a float overload exists for
            // direct calls.
            throw new NotSupportedException("DBCUtil.SetValue<" + typeof(T).Name + ">");
        }
        #endregion

        /// <summary>
        /// 把 values 里的前 count 个值依次加到 dest 末尾。count 超过 values 的个数时只加 values 的全部。
        /// </summary>
        public static void ExtractValues<T>(List<T> dest, int count, params T[] values)
        {
            if (null == dest)
            {
                return;
            }
            if (null == values)
            {
                return;
            }
            // A count of zero or less adds nothing, and a null dest or values also returns without
            // any change.
            int num = Math.Min(count, values.Length);
            for (int i = 0; i < num; ++i)
            {
                dest.Add(values[i]);
            }
        }

        private static string GetCell(DBC_Row node, string col, bool isMust)
        {
            // A null row, or a field lookup that returns null, is treated like a missing column.
            string cell = null == node ? null : node.SelectFieldByName(col);
            if (null != cell)
            {
                cell = cell.Trim();
            }
            // A cell that is empty after trimming counts as absent, so isMust also catches cells
            // holding only spaces.
            if (string.IsNullOrEmpty(cell))
            {
                if (isMust)
                {
                    LogSystem.Error("DBCUtil: column {0} row {1} must have a value", col, RowOf(node));
                }
                return null;
            }
            return cell;
        }

        private static int RowOf(DBC_Row node)
        {
            // -1 appears only in log text, for a null row.
            return null == node ? -1 : node.RowIndex;
        }

        private static string[] SplitList(string cell)
        {
            // RemoveEmptyEntries drops gaps like "a,,b", and the trim pass then drops
            // whitespace-only items like "a, ,b"; both give ["a", "b"].
            string[] items = cell.Split(s_ListSeparators, StringSplitOptions.RemoveEmptyEntries);
            List<string> list = new List<string>(items.Length);
            foreach (string item in items)
            {
                string s = item.Trim();
                if (s.Length > 0)
                {
                    list.Add(s);
                }
            }
            return list.ToArray();
        }

        private static bool ParseBool(string cell, out bool val)
        {
            // bool.TryParse runs first, so "True" or "false" are matched before the integer
            // fallback.
            if (bool.TryParse(cell, out val))
            {
                return true;
            }
            long num;
            if (long.TryParse(cell, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
            {
                val = num != 0;
                return true;
            }
            return false;
        }

        private static bool TryParse<T>(string cell, out T val)
        {
            val = default(T);
            Type type = typeof(T);
            if (type == typeof(int))
            {
                int v;
                if (int.TryParse(cell, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                {
                    // The double cast through object is needed because the compiler cannot tell
                    // that T is int; that is only known at run time.
                    val = (T)(object)v;
                    return true;
                }
                return false;
            }
            if (type == typeof(float))
            {
                float v;
                if (float.TryParse(cell, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                {
                    val = (T)(object)v;
                    return true;
                }
                return false;
            }
            if (type == typeof(long))
            {
                long v;
                if (long.TryParse(cell, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                {
                    val = (T)(object)v;
                    return true;
                }
                return false;
            }
            if (type == typeof(bool))
            {
                bool v;
                if (ParseBool(cell, out v))
                {
                    val = (T)(object)v;
                    return true;
                }
                return false;
            }
            // Any other T, such as double, goes through Convert.ChangeType, and every exception
            // from it becomes a plain false.
            try
            {
                val = (T)Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
