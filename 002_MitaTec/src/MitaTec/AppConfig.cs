/*
 * Holds the relative table paths as compile-time constants. Pairs such as StringDictionaryFile and
 * StringDictionaryServerFile share one value, so both resolve to the same file.
 */
namespace MitaTec
{
    /// <summary>
    /// 程序用到的表文件路径（相对 HomePath）
    /// </summary>
    public static class AppConfig
    {
        public const string StringDictionaryFile = "Config/StrDictionary.txt";
        public const string StringDictionaryServerFile = "Config/StrDictionary.txt";
        public const string SystemGuideConfigFile = "Config/SystemGuideConfig.txt";
        public const string TitleBaseConfigFile = "Config/TitleBaseConfig.txt";
        public const string ServerTitleBaseConfigFile = "Config/TitleBaseConfig.txt";
        public const string TitleContentConfigFile = "Config/TitleContentConfig.txt";
        public const string ServerTitleContentConfigFile = "Config/TitleContentConfig.txt";
        /// <summary>
        /// The only path here that lies under Config/Server.
        /// </summary>
        public const string TransportConfigFileSrv = "Config/Server/TransportConfig.txt";
    }
}
