/*
 * Keeps the field config table in one shared instance built on first use of the class. It loads
 * Data/FieldConfig for both client and server and answers count and by-id lookups through its
 * single DataDictionaryMgr2. Load must run before lookups return rows, and Clear empties the table
 * for a reload.
 */
using MitaTec;

namespace MitaTec
{
    public sealed class FieldConfigProvider
    {
        public FieldConfigProvider()
        {
            m_FieldConfigMgr = new DataDictionaryMgr2<FieldConfig>();
        }

        public void LoadForClient()
        {
            this.Load("Data/FieldConfig");
        }

        public void LoadForServer()
        {
            this.Load("Data/FieldConfig");
        }

        public void Load(string file)
        {
            // A valid binary table at the absolute path is read as binary; in every other case the
            // same relative path is parsed as DBC text.
            if(BinaryTable.IsValid(HomePath.GetAbsolutePath(file))){
                m_FieldConfigMgr.CollectDataFromBinary(file);
            } else {
                m_FieldConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_FieldConfigMgr.Clear();
        }

        public DataDictionaryMgr2<FieldConfig> FieldConfigMgr
        {
            get { return m_FieldConfigMgr; }
        }


        public int GetFieldConfigCount()
        {
            return m_FieldConfigMgr.GetDataCount();
        }
    
        public FieldConfig GetFieldConfig(int id)
        {
            return m_FieldConfigMgr.GetDataById(id);
        }

        public static FieldConfigProvider Instance
        {
            get { return s_Instance; }
        }

        private DataDictionaryMgr2<FieldConfig> m_FieldConfigMgr;


        private static FieldConfigProvider s_Instance = new FieldConfigProvider();
    }
}
