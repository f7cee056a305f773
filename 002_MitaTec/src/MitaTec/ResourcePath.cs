namespace MitaTec
{
    /// <summary>
    /// 资源路径
    /// </summary>
    public static class ResourcePath
    {
        /// <summary>
        /// 服务器配置表(.dba)所在目录，相对 HomePath；调用方接 "\\ItemConfig.dba" 等，HomePath 把 '\\' 换成 '/'
        /// </summary>
        public static string GetServerConfigResource()
        {
            return "ServerConfig";
        }
    }
}
