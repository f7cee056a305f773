/*
 * Loads the streak-battle broadcast table into a list manager held by one shared instance, and
 * exposes that manager and its row count. Load reads the binary table when the resolved absolute
 * path validates as one, and otherwise parses the text table. Each row becomes a
 * GowBroadcastConfig whose GetId returns its m_WinCount.
 */
namespace MitaTec
{
    public sealed partial class GowBroadcastConfigProvider
    {
        /// <summary>
        /// 连杀大战进度广播配置
        /// </summary>
        private DataListMgr2<GowBroadcastConfig> m_GowBroadcastConfigMgr;

        public void LoadForServer()
        {
            Load("Data/Server/Gow/GowBroadcast.tab");
        }

        /// <summary>
        /// 通过自动判断加载GowBroadcast的DBC或者二进制表格.
        /// </summary>
        /// <param name="file">文件路径，比如: Data/Misc/GowBroadcast.tab</param>
        public void Load(string file)
        {
            // Validity is tested on the absolute path, while the manager receives the relative
            // path unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_GowBroadcastConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_GowBroadcastConfigMgr.CollectDataFromDBC(file);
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
            m_GowBroadcastConfigMgr.Clear();
        }

        public DataListMgr2<GowBroadcastConfig> GowBroadcastConfigMgr
        {
            get
            {
                return m_GowBroadcastConfigMgr;
            }
        }

        /// <summary>
        /// This reports the rows the manager currently holds, so the count drops after Clear and
        /// depends on which Load calls ran.
        /// </summary>
        public int GetGowBroadcastConfigCount()
        {
            return m_GowBroadcastConfigMgr.GetDataCount();
        }

        public GowBroadcastConfigProvider()
        {
            m_GowBroadcastConfigMgr = new DataListMgr2<GowBroadcastConfig>();
        }

        #region Singleton
        /// <summary>
        /// 单件
        /// </summary>
        public static GowBroadcastConfigProvider Instance
        {
            get
            {
                return s_instance;
            }
        }

        /// <summary>
        /// This is built during type initialization, so every caller reaches the same manager
        /// whether or not Load has run.
        /// </summary>
        private static GowBroadcastConfigProvider s_instance = new GowBroadcastConfigProvider();
        #endregion
    }
}
