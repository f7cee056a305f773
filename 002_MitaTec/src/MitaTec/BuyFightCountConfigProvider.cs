/*
 * Holds one shared table of buy-fight-count config rows and fills it from a data file, choosing
 * between a prebuilt binary table and the DBC source. LoadForClient and LoadForServer only pick a
 * file name from the string table and pass it to Load. After loading, callers read rows through
 * the manager, by id or by count.
 */
namespace MitaTec
{
    public sealed class BuyFightCountConfigProvider
    {
        private static BuyFightCountConfigProvider s_Instance;
        private DataDictionaryMgr2<BuyFightCountConfig> m_ConfigMgr;
        
        public void LoadForClient()
        {
            this.Load(StringTable.Strings.Get(67244));
        }
        public void LoadForServer()
        {
            this.Load(StringTable.Strings.Get(67336));
        }
        /// <summary>
        /// The validity check uses the absolute path under the home directory, but both collectors
        /// receive the name as given. The DBC reader is the fallback whenever the binary check
        /// fails.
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
        
        public DataDictionaryMgr2<BuyFightCountConfig> BuyFightCountConfigMgr
        {
            get
            {
                return this.m_ConfigMgr;
            }
        }

        public int GetBuyFightCountConfigCount()
        {
            return this.m_ConfigMgr.GetDataCount();
        }

        public BuyFightCountConfig GetBuyFightCountConfig(int id)
        {
            return this.m_ConfigMgr.GetDataById(id);
        }

        public static BuyFightCountConfigProvider Instance
        {
            get
            {
                return BuyFightCountConfigProvider.s_Instance;
            }
        }

        public BuyFightCountConfigProvider()
        {
            this.m_ConfigMgr = new DataDictionaryMgr2<BuyFightCountConfig>();
        }


        /// <summary>
        /// Runs once before the type is first used, so Instance is already set when any caller
        /// reads it.
        /// </summary>
        static BuyFightCountConfigProvider()
        {
            BuyFightCountConfigProvider.s_Instance = new BuyFightCountConfigProvider();
        }
    }
}
