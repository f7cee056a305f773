/*
 * Keeps all exchange-shop button configurations in a DataDictionaryMgr2 behind one shared
 * instance. LoadForClient loads a fixed file name, and Load chooses the binary reader when
 * BinaryTable.IsValid accepts the absolute path, falling back to the text reader otherwise.
 * GetExchangeShopButtonConfig looks entries up by id.
 */
using StringTable;

namespace MitaTec
{
    public sealed class ExchangeShopButtonConfigProvider
    {
        DataDictionaryMgr2<ExchangeShopButtonConfig> m_Provider = new DataDictionaryMgr2<ExchangeShopButtonConfig>();

        public void LoadForClient()
        {
			Load(Strings.Get(78386));
        }

        public void Load(string file)
        {
            // Validity is checked on the absolute path, while both loaders receive file unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_Provider.CollectDataFromBinary(file);
            }
            else
            {
                m_Provider.CollectDataFromDBC(file);                
            }            
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_Provider.Clear();
            
        }

        public DataDictionaryMgr2<ExchangeShopButtonConfig> ExchangeShopButtonConfigMgr
        {
            get { return m_Provider; }
        }

        public int GetExchangeShopButtonConfigCount()
        {
            return m_Provider.GetDataCount();
        }

        /// <summary>
        /// DataDictionaryMgr2.GetDataById decides what an unknown id returns.
        /// </summary>
        public ExchangeShopButtonConfig GetExchangeShopButtonConfig(int id)
        {
            return m_Provider.GetDataById(id);
        }

        private static ExchangeShopButtonConfigProvider m_Instance = new ExchangeShopButtonConfigProvider();
        public static ExchangeShopButtonConfigProvider Instance
        {
            get { return ExchangeShopButtonConfigProvider.m_Instance; }
        }
    }
}
