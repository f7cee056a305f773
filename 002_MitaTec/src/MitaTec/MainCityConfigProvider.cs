
/*
 * Loads the main city table for the client into one shared dictionary manager and serves entries
 * by id and the entry count from it. Load picks the binary reader when the file at the
 * HomePath-resolved path passes the binary check and the DBC reader otherwise, so lookups only
 * return data after a load.
 */
namespace MitaTec
{
    public sealed class MainCityConfigProvider
    {
        private DataDictionaryMgr2<MainCityConfig> m_MainCityConfig;
        /// <summary>
        /// Created at type initialization; Instance hands out this object to every caller.
        /// </summary>
        private static MainCityConfigProvider m_Instance = new MainCityConfigProvider();

        public void LoadForClient()
        {
            this.Load("2968f213-b35d-4d59-b76d-59984c6ab757");
        }

        public void Load(string file)
        {
            // The check uses the resolved path; the collectors get the name as given.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_MainCityConfig.CollectDataFromBinary(file);
            else
                this.m_MainCityConfig.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_MainCityConfig.Clear();
        }

        public DataDictionaryMgr2<MainCityConfig> MainCityConfigMgr
        {
            get
            {
                return this.m_MainCityConfig;
            }
        }
        public int GetMainCityConfigCount()
        {
            return m_MainCityConfig.GetDataCount();
        }
        public MainCityConfig GetMainCityConfig(int id)
        {
            return m_MainCityConfig.GetDataById(id);
        }
        public static MainCityConfigProvider Instance
        {
            get
            {
                return m_Instance;
            }
        }
        public MainCityConfigProvider()
        {
            m_MainCityConfig = new DataDictionaryMgr2<MainCityConfig>();
        }
    }
}
