/*
 * Looks up display text by dictionary key and falls back to the key itself when the table has no
 * entry; it also formats text found this way and passes server text through the same lookup.
 */
using MitaTec;

/// <summary>
/// 界面文字：按键名从字典表（StrDictionary）取文字。表里没有的键原样返回。
/// </summary>
public static class Dict
{
    /// <summary>
    /// 代码里直接引用的键名
    /// </summary>
    public static class IDs
    {
        public const string Corps_Battle_41 = "Corps_Battle_41";
        public const string Str_Id_1732 = "Str_Id_1732";
        public const string Str_Id_1740 = "Str_Id_1740";
        public const string Str_Id_1741 = "Str_Id_1741";
        public const string Str_Id_1749 = "Str_Id_1749";
        public const string Str_Id_1751 = "Str_Id_1751";
        public const string Str_Id_1752 = "Str_Id_1752";
        public const string Str_Id_2311 = "Str_Id_2311";
        public const string Str_Id_2312 = "Str_Id_2312";
        public const string Str_Id_2313 = "Str_Id_2313";
    }

    public static string Get(string key)
    {
        // Null or empty keys return an empty string without a table lookup.
        if (string.IsNullOrEmpty(key)) {
            return string.Empty;
        }
        string text = StrDictionaryProvider.Instance.GetStrByKey(key);
        return null != text ? text : key;
    }

    public static string Format(string key, params object[] args)
    {
        string format = Get(key);
        try {
            return string.Format(format, args);
        } catch (System.FormatException) {
            LogSystem.Error("Dict.Format {0} does not fit its {1} arguments", key, null != args ? args.Length : 0);
            return format;
        }
    }

    /// <summary>
    /// 服务器下发的文字（邮件标题、正文、发件人）：是字典的键时换成表里的文字，否则原样返回。
    /// </summary>
    public static string Parse(string text)
    {
        // Unlike Get, a null input comes back as null rather than as an empty string.
        if (string.IsNullOrEmpty(text)) {
            return text;
        }
        string dictText = StrDictionaryProvider.Instance.GetStrByKey(text);
        return null != dictText ? dictText : text;
    }
}
