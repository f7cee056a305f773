/*
 * Loads the streak-battle constants table into a list manager owned by one shared instance. Each
 * row holds an integer point total and two float rates. Load chooses the binary reader when the
 * absolute path validates as a binary table, and otherwise uses the text parser. Clear empties the
 * manager.
 */
namespace MitaTec
{
    public sealed partial class GowConstConfigProvider
    {
        /// <summary>
        /// 连杀大战概率配置
        /// </summary>
        private DataListMgr2<GowConstConfig> m_GowConstConfigMgr;

        public void LoadForServer()
        {
            Load("Data/Server/Gow/GowConst.tab");
        }

        /// <summary>
        /// 通过自动判断加载GowConst的DBC或者二进制表格.
        /// </summary>
        /// <param name="file">文件路径，比如: Data/Misc/GowConst.tab</param>
        public void Load(string file)
        {
            // Validity is tested on the absolute path, while the manager receives the relative
            // path unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_GowConstConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_GowConstConfigMgr.CollectDataFromDBC(file);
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
            m_GowConstConfigMgr.Clear();
        }

        public DataListMgr2<GowConstConfig> GowConstConfigMgr
        {
            get
            {
                return m_GowConstConfigMgr;
            }
        }

        /// <summary>
        /// The count reflects only the rows the manager holds now, so it reads from the manager
        /// rather than from the file.
        /// </summary>
        public int GetGowConstConfigCount()
        {
            return m_GowConstConfigMgr.GetDataCount();
        }

        public GowConstConfigProvider()
        {
            m_GowConstConfigMgr = new DataListMgr2<GowConstConfig>();
        }

        #region Singleton
        /// <summary>
        /// 单件
        /// </summary>
        public static GowConstConfigProvider Instance
        {
            get
            {
                return s_instance;
            }
        }

        /// <summary>
        /// This is created during type initialization, so Instance never returns null, though the
        /// manager stays without table rows until Load runs.
        /// </summary>
        private static GowConstConfigProvider s_instance = new GowConstConfigProvider();
        #endregion
    }
}
