/*
 * Keeps one shared set of refine-level rows and loads it from disk. It uses the binary reader when
 * the file passes BinaryTable.IsValid and the DBC reader on the same name otherwise. Counts and
 * lookups go straight to the manager built in the constructor.
 */
namespace MitaTec
{
    public sealed class RefineBaseConfigProvider
    {
        private DataDictionaryMgr2<RefineBaseConfig> m_RefineBaseConfigMgr;

        public static RefineBaseConfigProvider Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// Each instance owns a fresh, empty manager; Instance is only the one built by the static
        /// field below.
        /// </summary>
        public RefineBaseConfigProvider()
        {
            m_RefineBaseConfigMgr = new DataDictionaryMgr2<RefineBaseConfig>();
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForClient()
        {
            this.Load("Data/RefineBaseConfig.bin");
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForServer()
        {
            this.Load("Data/RefineBaseConfig.bin");
        }

        /// <summary>
        /// 装载配置
        /// </summary>
        public void Load(string file)
        {
            // The absolute path is used only for the validity test; either reader receives the
            // relative path as passed in.
            if (BinaryTable.IsValid( HomePath.GetAbsolutePath(file)))
            {
                m_RefineBaseConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_RefineBaseConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
            
        }

        /// <summary>
        /// 清空所有
        /// </summary>
        public void Clear()
        {
            m_RefineBaseConfigMgr.Clear();
        }

        public DataDictionaryMgr2<RefineBaseConfig> RefineBaseConfigMgr
        {
            get
            {
                return m_RefineBaseConfigMgr;
            }
        }

        public int GetRefineBaseConfigCount()
        {
            return m_RefineBaseConfigMgr.GetDataCount();
        }

        public RefineBaseConfig GetRefineBaseConfig(int id)
        {
            return m_RefineBaseConfigMgr.GetDataById(id);
        }

        private static RefineBaseConfigProvider s_Instance = new RefineBaseConfigProvider();
    }
}
