/*
 * Writes a long value into a JsonData under the given attribute name, replacing any earlier value.
 */
using LitJson;

namespace LobbyMessageUtils
{
    /// <summary>
    /// 给发往大厅的Json消息设置附加属性（如消息序号）。
    /// </summary>
    public static class JsonMessageUtil
    {
        public static void SetMessageExtAttr(JsonData data, string attr, long value)
        {
            data[attr] = value;
        }
    }
}
