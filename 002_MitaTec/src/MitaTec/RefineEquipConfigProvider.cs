/*
 * Keeps one shared set of equipment refine rows and loads it from disk. It uses the binary reader
 * when the file passes BinaryTable.IsValid and the DBC reader on the same name otherwise. Client
 * and server loads read the same file, and counts and lookups by id pass straight to the manager
 * built in the constructor.
 */
namespace MitaTec
{
    public sealed class RefineEquipConfigProvider
    {
        private DataDictionaryMgr2<RefineEquipConfig> m_RefineEquipConfigMgr;

        public static RefineEquipConfigProvider Instance
        {
            get { return s_Instance; }
        }

        public RefineEquipConfigProvider()
        {
            m_RefineEquipConfigMgr = new DataDictionaryMgr2<RefineEquipConfig>();
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForClient()
        {
            this.Load("Data/RefineEquipConfig.bin");
        }

        /// <summary>
        /// 装载配置，将DBC数据结构转为自己的数据结构
        /// </summary>
        public void LoadForServer()
        {
            this.Load("Data/RefineEquipConfig.bin");
        }

        /// <summary>
        /// 装载配置
        /// </summary>
        public void Load(string file)
        {
            // Only the validity test uses the absolute path; either reader receives the relative
            // path as passed in.
            if (BinaryTable.IsValid( HomePath.GetAbsolutePath(file)))
            {
                m_RefineEquipConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_RefineEquipConfigMgr.CollectDataFromDBC(file);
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
            m_RefineEquipConfigMgr.Clear();
        }

        public DataDictionaryMgr2<RefineEquipConfig> RefineEquipConfigMgr
        {
            get
            {
                return m_RefineEquipConfigMgr;
            }
        }

        public int GetRefineEquipConfigCount()
        {
            return m_RefineEquipConfigMgr.GetDataCount();
        }

        public RefineEquipConfig GetRefineEquipConfig(int id)
        {
            return m_RefineEquipConfigMgr.GetDataById(id);
        }

        private static RefineEquipConfigProvider s_Instance = new RefineEquipConfigProvider();
    }
}
