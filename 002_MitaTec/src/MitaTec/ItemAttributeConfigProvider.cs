/*
 * Owns one shared dictionary of ItemAttributeConfig rows, keyed by AttributeId through GetId, and
 * loads it from a data file. A valid binary table at the resolved path is decoded directly;
 * otherwise the file is read as DBC text. LoadForClient and LoadForServer differ only in the file
 * name they pass to Load.
 */
namespace MitaTec
{
    public sealed class ItemAttributeConfigProvider
    {
        DataDictionaryMgr2<ItemAttributeConfig> m_ItemAttributeConfigMgr;

        /// <summary>
        /// Built during type initialisation. Because the constructor is public, other instances can
        /// exist, each with its own dictionary.
        /// </summary>
        private static ItemAttributeConfigProvider s_Instance = new ItemAttributeConfigProvider();


        public void LoadForClient()
        {
            this.Load("Data/ItemAttributeConfigClient.byte");
        }
        public void LoadForServer()
        {
            this.Load("Data/ItemAttributeConfig.byte");
        }
        public void Load(string file)
        {
            // Only the validity check uses the absolute path; the manager is handed the relative
            // name.
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ItemAttributeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ItemAttributeConfigMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }
        public void Clear()
        {
            m_ItemAttributeConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ItemAttributeConfig> ItemAttributeConfigMgr
        {
            get { return m_ItemAttributeConfigMgr; }
        }

        public int GetItemAttributeConfigCount()
        {
            return m_ItemAttributeConfigMgr.GetDataCount();
        }


        public ItemAttributeConfig GetItemAttributeConfig(int id)
        {
            return m_ItemAttributeConfigMgr.GetDataById(id);
        }

        public static ItemAttributeConfigProvider Instance
        {
            get { return s_Instance; }
        }


        public ItemAttributeConfigProvider()
        {
            m_ItemAttributeConfigMgr = new DataDictionaryMgr2<ItemAttributeConfig>(); 
        }
    }

}
