/*
 * Loads exchange shop rows from one file into a DataDictionaryMgr2 and answers count and id
 * lookups from it, usually through the shared Instance. Load uses the binary reader when
 * BinaryTable.IsValid accepts the resolved path, and the text reader otherwise. Clear empties the
 * manager, so rows are only available between a Load and the next Clear.
 */
namespace MitaTec
{
    public sealed class ExchangeShopConfigProvider
    {
        public void LoadForServer()
        {
            Load("config/server/ExchangeShopConfig");
        }

        public void Load(string file)
        {
            // The absolute path is used only for the format check; the manager receives the file
            // name exactly as given.
            string src_path = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(src_path))
            {
                m_ExchangeShopConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ExchangeShopConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ExchangeShopConfigMgr.Clear();
        }

        DataDictionaryMgr2<ExchangeShopConfig> m_ExchangeShopConfigMgr;

        public DataDictionaryMgr2<ExchangeShopConfig> ExchangeShopConfigMgr
        {
            get { return m_ExchangeShopConfigMgr; }
        }

        public int GetExchangeShopConfigCount()
        {
            return m_ExchangeShopConfigMgr.GetDataCount();
        }

        public ExchangeShopConfig GetExchangeShopConfig(int id)
        {
            return m_ExchangeShopConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created when the type is first initialized. The constructor is public, so Instance is
        /// the shared copy but other instances can still be created.
        /// </summary>
        static ExchangeShopConfigProvider s_instance = new ExchangeShopConfigProvider();

        public static ExchangeShopConfigProvider Instance
        {
            get { return s_instance; }
        }

        public ExchangeShopConfigProvider()
        {
            m_ExchangeShopConfigMgr = new DataDictionaryMgr2<ExchangeShopConfig>();
        }
    };
}
