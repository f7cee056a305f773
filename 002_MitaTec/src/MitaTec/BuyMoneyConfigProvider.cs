/*
 * Shares one DataDictionaryMgr2 of BuyMoneyConfig rows through Instance. The rows are loaded from
 * a client or server file named in the string table, and callers then query them by count or by
 * id.
 */
namespace MitaTec
{
    public sealed class BuyMoneyConfigProvider
    {
        private static BuyMoneyConfigProvider s_Instance;
        private DataDictionaryMgr2<BuyMoneyConfig> m_ConfigMgr;
        
        public void LoadForClient()
        {
            this.Load(StringTable.Strings.Get(67460));
        }
        public void LoadForServer()
        {
            this.Load(StringTable.Strings.Get(67536));
        }
        /// <summary>
        /// Prefers the binary form when BinaryTable.IsValid accepts the file resolved by HomePath.
        /// Otherwise the same relative name goes to the DBC reader.
        /// </summary>
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_ConfigMgr.CollectDataFromBinary(file);
                return;
            }
            this.m_ConfigMgr.CollectDataFromDBC(file);
        }
        public void Save(string file)
        {
        }
        /// <summary>
        /// Load itself does not call Clear, so any reset before a reload has to come from the
        /// caller.
        /// </summary>
        public void Clear()
        {
            this.m_ConfigMgr.Clear();
        }
        
        public DataDictionaryMgr2<BuyMoneyConfig> BuyMoneyConfigMgr
        {
            get
            {
                return this.m_ConfigMgr;
            }
        }

        public int GetBuyMoneyConfigCount()
        {
            return this.m_ConfigMgr.GetDataCount();
        }

        public BuyMoneyConfig GetBuyMoneyConfig(int id)
        {
            return this.m_ConfigMgr.GetDataById(id);
        }

        public static BuyMoneyConfigProvider Instance
        {
            get
            {
                return BuyMoneyConfigProvider.s_Instance;
            }
        }

        /// <summary>
        /// The constructor is public, so instances besides Instance can be built, each with its own
        /// new manager.
        /// </summary>
        public BuyMoneyConfigProvider()
        {
            this.m_ConfigMgr = new DataDictionaryMgr2<BuyMoneyConfig>();
        }


        static BuyMoneyConfigProvider()
        {
            BuyMoneyConfigProvider.s_Instance = new BuyMoneyConfigProvider();
        }
    }
}
