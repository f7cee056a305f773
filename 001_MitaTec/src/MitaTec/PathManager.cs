namespace MitaTec
{
    /// <summary>
    /// 远程配置所在的地址（公告、服务器列表、渠道配置）。都指向本机的资源服务器；启动或测试可以改。
    /// </summary>
    public static class PathManager
    {
        public static string CDNUrl = "http://127.0.0.1:8090";
        /// <summary>
        /// 主地址取不到服务器列表时用的备用地址
        /// </summary>
        public static string AlterCDNUrl = "http://127.0.0.1:8090/alter";
        /// <summary>
        /// 备用地址上的服务器列表文件名（不带 .txt）
        /// </summary>
        public static string UrlServerConfigledFileName = "ServerConfig";
    }
}
