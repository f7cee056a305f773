/*
 * Parses text from config-table cells into values.
 */
using System;
using System.Globalization;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// 配置表里的文字转成值。表格的列表项以逗号、分号或竖线分隔，所以一个坐标的三个分量以空格分隔。
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// "x y z"转成坐标；格式不对时得到Vector3.Zero（调用者以Zero表示没有坐标）
        /// </summary>
        public static Vector3 ConvertVector3D(string text)
        {
            if (string.IsNullOrEmpty(text)) {
                return Vector3.Zero;
            }
            // Splitting on spaces and tabs with empty entries removed lets runs of whitespace
            // through, so " 1  2\t3 " gives (1, 2, 3).
            string[] parts = text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            float x, y, z;
            // Exactly three numbers are needed, each read with the invariant culture so "1.5"
            // parses on any locale. "1 2" or "1 2 3 4" yields Zero, and so does a literal "0 0 0".
            if (parts.Length == 3
                && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z)) {
                return new Vector3(x, y, z);
            }
            return Vector3.Zero;
        }
    }
}
