/*
 * Keeps one shared set of count/gold-cost rows and loads it from disk. It uses the binary reader
 * when the file passes BinaryTable.IsValid and the DBC reader on the same name otherwise.
 * LoadForClient and LoadForServer both load the same file. Counts and lookups go straight to the
 * manager built in the constructor.
 */
namespace MitaTec
{
    public sealed class RefreshPartnerCombatConfigProvider
    {
        private DataDictionaryMgr2<RefreshPartnerCombatConfig> m_RefreshPartnerCombatConfigMgr;

        public static RefreshPartnerCombatConfigProvider Instance
        {
            get { return s_Instance; }
        }

        public RefreshPartnerCombatConfigProvider()
        {
            m_RefreshPartnerCombatConfigMgr = new DataDictionaryMgr2<RefreshPartnerCombatConfig>();
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForClient()
        {
            this.Load("Data/RefreshPartnerCombatConfig.bin");
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForServer()
        {
            this.Load("Data/RefreshPartnerCombatConfig.bin");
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
                m_RefreshPartnerCombatConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_RefreshPartnerCombatConfigMgr.CollectDataFromDBC(file);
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
            // Load does not call this itself, so a caller reloading the table decides whether to
            // clear first.
            m_RefreshPartnerCombatConfigMgr.Clear();
        }

        public DataDictionaryMgr2<RefreshPartnerCombatConfig> RefreshPartnerCombatConfigMgr
        {
            get
            {
                return m_RefreshPartnerCombatConfigMgr;
            }
        }

        public int GetRefreshPartnerCombatConfigCount()
        {
            return m_RefreshPartnerCombatConfigMgr.GetDataCount();
        }

        public RefreshPartnerCombatConfig GetRefreshPartnerCombatConfig(int id)
        {
            return m_RefreshPartnerCombatConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Built when the type is first initialized, so Instance never returns null. Instances made
        /// with the public constructor each get their own manager and share no rows with this one.
        /// </summary>
        private static RefreshPartnerCombatConfigProvider s_Instance = new RefreshPartnerCombatConfigProvider();
    }
}
