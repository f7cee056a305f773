/*
 * Keeps the system parameter table in a singleton DataDictionaryMgr2<ParaListConfig>, with lookups
 * by id and a count read from that manager. Load fills it from a valid binary table at the file's
 * absolute path, or else from the DBC text.
 */
namespace MitaTec
{
    // 系统配置表提供者
    public sealed class ParaListConfigProvider
    {
        public void LoadForClient()
        {
            string file = "Data/Tables/ParaList.DBC";
            Load(file);
        }

        public void LoadForServer()
        {
            string file = "Data/Tables/ParaList.DBC";
            Load(file);
        }

        /// <summary>
        /// Only the existence check uses the absolute path; both collectors receive the relative
        /// path as passed in.
        /// </summary>
        public void Load(string file)
        { 
            // 若二进制表格存在，则直接读取
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_ParaListConfigMgr.CollectDataFromBinary(file);
                return;
            }

            this.m_ParaListConfigMgr.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Delegates to the manager's Clear; call Load again to refill it.
        /// </summary>
        public void Clear()
        {
            this.m_ParaListConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ParaListConfig> ParaListConfigMgr { get { return this.m_ParaListConfigMgr; } }
        public int GetParaListConfigCount() { return this.m_ParaListConfigMgr.GetDataCount();}
        public ParaListConfig GetParaListConfig(int id) { return this.m_ParaListConfigMgr.GetDataById(id); }
        public static ParaListConfigProvider Instance { get { return s_Instance; } }

        public ParaListConfigProvider()
        {
            this.m_ParaListConfigMgr = new DataDictionaryMgr2<ParaListConfig>();
        }


        private DataDictionaryMgr2<ParaListConfig> m_ParaListConfigMgr;

        private static ParaListConfigProvider s_Instance = new ParaListConfigProvider();
    }
}
