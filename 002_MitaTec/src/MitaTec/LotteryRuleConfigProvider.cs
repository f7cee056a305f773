
/*
 * Keeps the lottery rule table in one dictionary manager and fills it from a binary table or, when
 * the binary check on the resolved path fails, from the DBC source. Client and server each pass
 * their own fixed file name into the same Load method. Lookups by id and the count read that
 * manager until Clear empties it.
 */
namespace MitaTec
{
    public sealed class LotteryRuleConfigProvider
    {
        private DataDictionaryMgr2<LotteryRuleConfig> m_LotteryRuleConfig;
        /// <summary>
        /// Built once at type initialization and returned by Instance, so every caller going
        /// through Instance shares this table.
        /// </summary>
        private static LotteryRuleConfigProvider m_Instance = new LotteryRuleConfigProvider();

        public void LoadForClient()
        {
            this.Load("abc976a7-c3e3-4c9a-b9ff-63ec19e50396");
        }

        public void LoadForServer()
        {
            this.Load("b24a54eb-9ce5-455a-b16f-aaedb486f658");
        }

        public void Load(string file)
        {
            // Validity is tested on the absolute path from HomePath, but the collector is handed
            // the unresolved name.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_LotteryRuleConfig.CollectDataFromBinary(file);
            else
                this.m_LotteryRuleConfig.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_LotteryRuleConfig.Clear();
        }

        public DataDictionaryMgr2<LotteryRuleConfig> LotteryRuleConfigMgr
        {
            get
            {
                return this.m_LotteryRuleConfig;
            }
        }
        public int GetLotteryRuleConfigCount()
        {
            return m_LotteryRuleConfig.GetDataCount();
        }
        public LotteryRuleConfig GetLotteryRuleConfig(int id)
        {
            return m_LotteryRuleConfig.GetDataById(id);
        }
        public static LotteryRuleConfigProvider Instance
        {
            get
            {
                return m_Instance;
            }
        }
        public LotteryRuleConfigProvider()
        {
            m_LotteryRuleConfig = new DataDictionaryMgr2<LotteryRuleConfig>();
        }
    }
}
