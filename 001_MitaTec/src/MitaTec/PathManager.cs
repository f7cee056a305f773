/*
 * Derives remote addresses from GameConfig.s_ServerListUrl. For an absolute, non-file URL, CDNUrl
 * keeps only the scheme, host and port and drops the path and query; otherwise it falls back to a
 * fixed local address. AlterCDNUrl appends the alter directory to whichever base CDNUrl produced.
 */
namespace MitaTec
{
    /// <summary>
    /// 远程配置所在的地址（公告、服务器列表、渠道配置）。都指向本机的资源服务器；启动或测试可以改。
    /// </summary>
    public static class PathManager
    {
        /// <summary>
        /// 资源服务器（CDN）：配置的服务器列表地址（启动读进的GameConfig）所在的主机；列表不在 http 地址上时
        /// （以及GameConfig用它拼默认地址时）是本机的资源服务器。资源更新、语音上传与备用服务器列表都在这里
        /// </summary>
        public static string CDNUrl
        {
            get
            {
                System.Uri uri;
                // A relative path, or a file URI, counts as not http and selects the fallback.
                bool isHttp = System.Uri.TryCreate(GameConfig.s_ServerListUrl, System.UriKind.Absolute, out uri) && !uri.IsFile;
                return isHttp ? uri.GetLeftPart(System.UriPartial.Authority) : "http://127.0.0.1:8090";
            }
        }
        /// <summary>
        /// 主地址取不到服务器列表时用的备用地址：资源服务器下的 alter 目录
        /// </summary>
        public static string AlterCDNUrl
        {
            get { return CDNUrl + "/alter"; }
        }
        /// <summary>
        /// 备用地址上的服务器列表文件名（不带 .txt）
        /// </summary>
        public static string UrlServerConfigledFileName = "ServerConfig";
    }
}
