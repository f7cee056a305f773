/*
 * Gives shared access to the BuyStaminaConfig rows. A static instance owns one manager,
 * LoadForClient or LoadForServer selects the source file from the string table, and Load decides
 * whether it is read as a binary table or as DBC.
 */
namespace MitaTec
{
    public sealed class BuyStaminaConfigProvider
    {
        private static BuyStaminaConfigProvider s_Instance;
        private DataDictionaryMgr2<BuyStaminaConfig> m_ConfigMgr;
        
        public void LoadForClient()
        {
            this.Load(StringTable.Strings.Get(67842));
        }
        public void LoadForServer()
        {
            this.Load(StringTable.Strings.Get(67922));
        }
        /// <summary>
        /// The path is resolved through HomePath only for the binary check. Both collectors get the
        /// original name, and DBC is used whenever that check fails.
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
        /// Load does not clear first, so callers that reload are responsible for calling this.
        /// </summary>
        public void Clear()
        {
            this.m_ConfigMgr.Clear();
        }
        
        public DataDictionaryMgr2<BuyStaminaConfig> BuyStaminaConfigMgr
        {
            get
            {
                return this.m_ConfigMgr;
            }
        }

        public int GetBuyStaminaConfigCount()
        {
            return this.m_ConfigMgr.GetDataCount();
        }

        public BuyStaminaConfig GetBuyStaminaConfig(int id)
        {
            return this.m_ConfigMgr.GetDataById(id);
        }

        public static BuyStaminaConfigProvider Instance
        {
            get
            {
                return BuyStaminaConfigProvider.s_Instance;
            }
        }

        /// <summary>
        /// Each instance gets its own manager. Code that bypasses Instance does not see the shared
        /// data.
        /// </summary>
        public BuyStaminaConfigProvider()
        {
            this.m_ConfigMgr = new DataDictionaryMgr2<BuyStaminaConfig>();
        }


        static BuyStaminaConfigProvider()
        {
            BuyStaminaConfigProvider.s_Instance = new BuyStaminaConfigProvider();
        }
    }
}
