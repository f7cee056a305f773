/*
 * Groups config file paths. The client and server constants hold identical relative paths, so both
 * sides name the same files.
 */
namespace MitaTec
{
    /// <summary>
    /// 全局配置
    /// </summary>
    public static class GlobalConfig
    {
        /// <summary>
        /// 多人 PVP 表路径
        /// </summary>
        public static class Paths
        {
            public const string MpvpBaseConfigPathForClient = "Config/Mpvp/MpvpBaseConfig.txt";
            public const string MpvpBaseConfigPathForServer = "Config/Mpvp/MpvpBaseConfig.txt";
            public const string MpvpPrizeConfigPathForClient = "Config/Mpvp/MpvpPrizeConfig.txt";
            public const string MpvpPrizeConfigPathForServer = "Config/Mpvp/MpvpPrizeConfig.txt";
        }
    }
}
