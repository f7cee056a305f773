/*
 * Holds the single shared table of ItemCompoundConfig entries, kept in a dictionary-based manager
 * so entries can be looked up by id. Load reads the binary table when a valid one exists at the
 * resolved path and otherwise reads the text table, and the client and server entry points load
 * the same file.
 */
#region

#endregion

namespace MitaTec
{
    public sealed class ItemCompoundConfigProvider
    {
        public void LoadForClient()
        {
            Load("data/Config/ItemCompoundConfig");
        }

        public void LoadForServer()
        {
            Load("data/Config/ItemCompoundConfig");
        }

        public void Load(string file)
        {
            string absfile = HomePath.GetAbsolutePath(file);

            // The validity check uses the absolute path, but the relative path is passed on to the
            // manager.
            if (BinaryTable.IsValid(absfile))
            {
                m_data.CollectDataFromBinary(file);
            }
            else
            {
                m_data.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_data.Clear();
        }

        public DataDictionaryMgr2<ItemCompoundConfig> ItemCompoundConfigMgr
        {
            get { return m_data; }
        }
        public int GetItemCompoundConfigCount()
        {
            return m_data.GetDataCount();
        }
        /// <summary>
        /// Lookup is delegated to the manager, so a missing id gives whatever GetDataById returns.
        /// </summary>
        public ItemCompoundConfig GetItemCompoundConfig(int id)
        {
            return m_data.GetDataById(id);
        }
        // instance ============================================================

        public static ItemCompoundConfigProvider Instance
        {
            get { return s_instance; }
        }


        // construction --------------------------------------------------------

        public ItemCompoundConfigProvider()
        {
            m_data = new DataDictionaryMgr2<ItemCompoundConfig>();
        }

        // data members --------------------------------------------------------

        private static readonly ItemCompoundConfigProvider s_instance = new ItemCompoundConfigProvider();
        private readonly DataDictionaryMgr2<ItemCompoundConfig> m_data;
    }
}
