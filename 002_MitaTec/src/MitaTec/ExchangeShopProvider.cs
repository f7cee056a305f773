/*
 * Keeps all exchange-shop entries in a DataDictionaryMgr2 behind one static instance.
 * LoadForServer loads a fixed file name, and Load reads it as binary when BinaryTable.IsValid
 * accepts the absolute path, falling back to the text reader otherwise. Entries are then looked up
 * by id.
 */
using StringTable;

namespace MitaTec
{
    public sealed class ExchangeShopProvider
    {
        DataDictionaryMgr2<ExchangeShop> m_Provider = new DataDictionaryMgr2<ExchangeShop>();

        public void LoadForServer()
        {
			Load(Strings.Get(78158));
        }

        public void Load(string file)
        {
            // Only the validity check uses the absolute path, and both loaders receive file as
            // given.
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

        public DataDictionaryMgr2<ExchangeShop> ExchangeShopMgr
        {
            get { return m_Provider; }
        }

        public int GetExchangeShopCount()
        {
            return m_Provider.GetDataCount();
        }

        /// <summary>
        /// The result for an id with no entry comes from DataDictionaryMgr2.GetDataById.
        /// </summary>
        public ExchangeShop GetExchangeShop(int id)
        {
            return m_Provider.GetDataById(id);
        }

        private static ExchangeShopProvider m_Instance = new ExchangeShopProvider();
        public static ExchangeShopProvider Instance
        {
            get { return ExchangeShopProvider.m_Instance; }
        }
    }
}
