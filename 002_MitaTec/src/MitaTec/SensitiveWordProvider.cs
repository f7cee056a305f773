/*
 * Serves the sensitive word list from one shared instance. Load fills a DataDictionaryMgr2 of
 * SensitiveWord rows, and the count and id lookups read from it afterwards. The words can be
 * looked up only after a load has run.
 */
namespace MitaTec
{
    public sealed class SensitiveWordProvider
    {
        private static SensitiveWordProvider s_Instance = new SensitiveWordProvider();
        private DataDictionaryMgr2<SensitiveWord> m_DataMgr = new DataDictionaryMgr2<SensitiveWord>();

        /// <summary>
        /// This provider has only a client loader; any other caller goes through Load with a path.
        /// </summary>
        public void LoadForClient()
        {
            Load("Config/SensitiveWord.DBC.bytes");
        }

        //-----------------------------------------------------------------------------------------
        public void Load(string file)
        {
            // Reads the file as binary when its absolute path passes BinaryTable.IsValid,
            // otherwise as DBC text. Either way, the relative path is what the manager receives.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_DataMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_DataMgr.Clear();
        }

        public DataDictionaryMgr2<SensitiveWord> SensitiveWordMgr
        {
            get { return m_DataMgr; }
        }

        public int GetSensitiveWordCount()
        {
            return m_DataMgr.GetDataCount();
        }

        public SensitiveWord GetSensitiveWord(int id)
        {
            return m_DataMgr.GetDataById(id);
        }


        public static SensitiveWordProvider Instance
        {
            get { return s_Instance; }
        }

    };
}
