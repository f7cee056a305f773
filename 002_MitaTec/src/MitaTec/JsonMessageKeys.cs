/*
 * Keeps a field name in one constant so every lobby message spells the key the same way.
 */
namespace MitaTec
{
    /// <summary>
    /// 发往大厅的Json消息里的字段名。
    /// </summary>
    internal static class JsonMessageKeys
    {
        internal const string Account = "account";
    }
}
