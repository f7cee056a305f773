/*
 * Holds the pair award config table as a process-wide singleton, with Instance created when the
 * type is first used. Load fills the DataDictionaryMgr2 from the binary form of the table when one
 * is valid at the file's absolute path, and otherwise from the DBC text. The getters count entries
 * or read one by id.
 */
namespace MitaTec
{
    // 情缘访问奖励配置表提供者
    public sealed class PairAwardConfigProvider
    {
        /// <summary>
        /// Client and server both read the same relative table path.
        /// </summary>
        public void LoadForClient()
        {
            string file = "Data/Tables/PairAwardConfig.DBC";
            Load(file);
        }

        public void LoadForServer()
        {
            string file = "Data/Tables/PairAwardConfig.DBC";
            Load(file);
        }

        public void Load(string file)
        { 
            // 若二进制表格存在，则直接读取
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_PairAwardConfigMgr.CollectDataFromBinary(file);
                return;
            }

            this.m_PairAwardConfigMgr.CollectDataFromDBC(file);
        }

        /// <summary>
        /// Save has an empty body, so calling it writes nothing.
        /// </summary>
        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_PairAwardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PairAwardConfig> PairAwardConfigMgr { get { return this.m_PairAwardConfigMgr; } }
        public int GetPairAwardConfigCount() { return this.m_PairAwardConfigMgr.GetDataCount();}
        public PairAwardConfig GetPairAwardConfig(int id) { return this.m_PairAwardConfigMgr.GetDataById(id); }
        public static PairAwardConfigProvider Instance { get { return s_Instance; } }

        public PairAwardConfigProvider()
        {
            this.m_PairAwardConfigMgr = new DataDictionaryMgr2<PairAwardConfig>();
        }


        private DataDictionaryMgr2<PairAwardConfig> m_PairAwardConfigMgr;

        private static PairAwardConfigProvider s_Instance = new PairAwardConfigProvider();
    }
}
