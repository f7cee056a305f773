/*
 * Keeps a single process-wide table of BuyPartnerCombatConfig rows. The table is filled from a
 * client or server file whose name comes from the string table, and it answers queries by count or
 * by id. Since each row's id is its BuyCount, GetBuyPartnerCombatConfig takes a buy count.
 */
namespace MitaTec
{
    public sealed class BuyPartnerCombatConfigProvider
    {
        private static BuyPartnerCombatConfigProvider s_Instance;
        private DataDictionaryMgr2<BuyPartnerCombatConfig> m_ConfigMgr;
        
        public void LoadForClient()
        {
            this.Load(StringTable.Strings.Get(67622));
        }
        public void LoadForServer()
        {
            this.Load(StringTable.Strings.Get(67714));
        }
        /// <summary>
        /// The binary loader runs only when BinaryTable.IsValid accepts the home-relative absolute
        /// path. Any other case, including a missing binary file, goes to the DBC loader with the
        /// unchanged name.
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
        public void Clear()
        {
            this.m_ConfigMgr.Clear();
        }
        
        public DataDictionaryMgr2<BuyPartnerCombatConfig> BuyPartnerCombatConfigMgr
        {
            get
            {
                return this.m_ConfigMgr;
            }
        }

        public int GetBuyPartnerCombatConfigCount()
        {
            return this.m_ConfigMgr.GetDataCount();
        }

        public BuyPartnerCombatConfig GetBuyPartnerCombatConfig(int id)
        {
            return this.m_ConfigMgr.GetDataById(id);
        }

        public static BuyPartnerCombatConfigProvider Instance
        {
            get
            {
                return BuyPartnerCombatConfigProvider.s_Instance;
            }
        }

        public BuyPartnerCombatConfigProvider()
        {
            this.m_ConfigMgr = new DataDictionaryMgr2<BuyPartnerCombatConfig>();
        }


        /// <summary>
        /// Creates the shared instance once, when the type is first used.
        /// </summary>
        static BuyPartnerCombatConfigProvider()
        {
            BuyPartnerCombatConfigProvider.s_Instance = new BuyPartnerCombatConfigProvider();
        }
    }
}
