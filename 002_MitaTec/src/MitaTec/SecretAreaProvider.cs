namespace MitaTec
{
    /// <summary>
    /// Owns the secret-area table behind one shared instance.
    /// </summary>
    public sealed class SecretAreaProvider
    {
        private static SecretAreaProvider s_Instance = new SecretAreaProvider();
        private DataDictionaryMgr2<SecretArea> m_DataMgr = new DataDictionaryMgr2<SecretArea>();

        public void LoadForClient()
        {
            Load("Config/SecretArea.DBC.bytes");
        }
        public void LoadForServer()
        {
            Load("Config/SecretArea.DBC.bytes");
        }
        //-----------------------------------------------------------------------------------------
        public void Load(string file)
        {
            // Binary when the file at its absolute path passes the check, otherwise parsed as a
            // text table; both read the relative name.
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

        /// <summary>
        /// Returns the live manager, not a copy, so changes through it affect every user of
        /// Instance.
        /// </summary>
        public DataDictionaryMgr2<SecretArea> SecretAreaMgr
        {
            get { return m_DataMgr; }
        }

        public int GetSecretAreaCount()
        {
            return m_DataMgr.GetDataCount();
        }

        public SecretArea GetSecretArea(int id)
        {
            return m_DataMgr.GetDataById(id);
        }


        public static SecretAreaProvider Instance
        {
            get { return s_Instance; }
        }

    };
}
