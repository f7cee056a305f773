/*
 * Keeps the single shared server network table. Load reads the binary form of the file when
 * BinaryTable.IsValid accepts its absolute path, and the text form otherwise. ServerConfigMgr
 * exposes the rows it loaded.
 */
namespace MitaTec
{
    /// <summary>
    /// 服务器网络配置表。Load(file, tableDir)：file 是网络配置表；tableDir 是服务器端各表所在的目录，客户端不读。
    /// </summary>
    public sealed class ServerConfigProvider
    {
        private DataDictionaryMgr2<ServerConfig> m_ServerConfigMgr = new DataDictionaryMgr2<ServerConfig>();

        public void Load(string file, string tableDir)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ServerConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ServerConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Clear()
        {
            m_ServerConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ServerConfig> ServerConfigMgr
        {
            get { return m_ServerConfigMgr; }
        }

        /// <summary>
        /// Created once when the type is first used, so every Instance caller gets this object and
        /// its table.
        /// </summary>
        private static ServerConfigProvider s_Instance = new ServerConfigProvider();
        public static ServerConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
