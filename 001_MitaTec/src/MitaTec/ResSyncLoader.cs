/*
 * Turns a finished WWW into bytes or text, reporting failure through a bool and an out exception
 * instead of throwing. The checks run in order: a null request, a non-empty error string, then
 * null bytes. Each failure leaves the buffer null. The text overload reuses the byte check and
 * then decodes with GetString.
 */
using System;
using System.Text;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 取已完成的 WWW 的结果
    /// </summary>
    public static class ResSyncLoader
    {
        /// <summary>
        /// 成功（无错误且有数据）时返回 true 并给出数据；失败时 exception 说明原因
        /// </summary>
        public static bool CheckError(WWW www, out byte[] buffer, out Exception exception)
        {
            buffer = null;
            exception = null;
            if (null == www)
            {
                exception = new ArgumentNullException("www");
                return false;
            }
            if (!string.IsNullOrEmpty(www.error))
            {
                exception = new Exception(www.error);
                return false;
            }
            // Zero-length data still passes; only null bytes count as a failure.
            buffer = www.bytes;
            if (null == buffer)
            {
                exception = new Exception("no data: " + www.url);
                return false;
            }
            return true;
        }

        public static bool CheckError(WWW www, out string text, out byte[] buffer, out Exception exception)
        {
            // On failure, text stays null rather than empty, unlike GetString, which returns an
            // empty string for a null buffer.
            text = null;
            if (!CheckError(www, out buffer, out exception))
            {
                return false;
            }
            text = GetString(buffer);
            return true;
        }

        /// <summary>
        /// UTF-8 文本，去掉开头的 BOM
        /// </summary>
        public static string GetString(byte[] buffer)
        {
            if (null == buffer)
            {
                return string.Empty;
            }
            return Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF');
        }
    }
}
