/*
 * Loads the gift package table into a dictionary manager held by one shared instance and answers
 * lookups by gift id. Load picks the binary reader when the file at the resolved absolute path
 * passes BinaryTable.IsValid, and otherwise parses the text table; each row becomes a GiftConfig.
 */
namespace MitaTec
{
    public sealed partial class GiftConfigProvider
    {
        private DataDictionaryMgr2<GiftConfig> m_mgr;

        public void LoadForClient()
        {
            // The client and server entry points load the same server-side path.
            Load("Data/Server/Misc/Gift.tab");
        }
        public void LoadForServer()
        {
            Load("Data/Server/Misc/Gift.tab");
        }

        /// <summary>
        /// 通过自动判断加载Gift的DBC或者二进制表格.
        /// </summary>
        /// <param name="file">文件路径，比如: Data/Misc/Gift.tab</param>
        public void Load(string file)
        {
            // The validity check uses the absolute path, while the manager is handed the relative
            // path as passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_mgr.CollectDataFromBinary(file);
            }
            else
            {
                m_mgr.CollectDataFromDBC(file);
            }
        }

        /// <summary>
        /// 保存数据文件
        /// </summary>
        /// <param name="file"></param>
        public void Save(string file)
        {
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void Clear()
        {
            m_mgr.Clear();
        }

        public DataDictionaryMgr2<GiftConfig> GiftConfigMgr
        {
            get
            {
                return m_mgr;
            }
        }

        public int GetGiftConfigCount()
        {
            return m_mgr.GetDataCount();
        }

        public GiftConfig GetGiftConfig(int id)
        {
            // The id is matched against each row's GiftId, the value that GiftConfig.GetId
            // returns.
            return m_mgr.GetDataById(id);
        }

        public GiftConfigProvider()
        {
            m_mgr = new DataDictionaryMgr2<GiftConfig>();
        }

        #region Singleton
        /// <summary>
        /// 单件
        /// </summary>
        public static GiftConfigProvider Instance
        {
            get
            {
                return s_instance;
            }
        }

        /// <summary>
        /// This is created during type initialization, so Instance is usable before any Load, but
        /// it holds no table rows until Load runs.
        /// </summary>
        private static GiftConfigProvider s_instance = new GiftConfigProvider();
        #endregion
    }
}
