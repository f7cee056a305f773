/*
 * Keeps one shared set of TitleContentConfig rows keyed by id and reads it from the client or the
 * server file named in AppConfig. Load uses the binary reader when BinaryTable.IsValid accepts the
 * file's absolute path, else the DBC text reader, and passes the file name to the manager
 * unchanged.
 */
namespace MitaTec
{
    public sealed class TitleContentConfigProvider
    {
        private DataDictionaryMgr2<TitleContentConfig> m_TitleContentConfigMgr;

        private static TitleContentConfigProvider m_Instance = new TitleContentConfigProvider();
        #region 属性

        #endregion
        public void LoadForClient()
        {
            Load(MitaTec.AppConfig.TitleContentConfigFile);
        }

        public void LoadForServer()
        {
            Load(AppConfig.ServerTitleContentConfigFile);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_TitleContentConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_TitleContentConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        /// <summary>
        /// Empties the manager; lookups find nothing until another Load.
        /// </summary>
        public void Clear()
        {
            m_TitleContentConfigMgr.Clear();
        }

        public DataDictionaryMgr2<TitleContentConfig> TitleContentConfigMgr
        {
            get { return m_TitleContentConfigMgr; }
        }

        public int GetTitleContentConfigCount()
        {
            return m_TitleContentConfigMgr.GetDataCount();
        }

        public TitleContentConfig GetTitleContentConfig(int id)
        {
            return m_TitleContentConfigMgr.GetDataById(id);
        }

        public static TitleContentConfigProvider Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Public, so any instance other than Instance starts with its own empty manager and sees
        /// none of Instance's rows.
        /// </summary>
        public TitleContentConfigProvider()
        {
            m_TitleContentConfigMgr = new DataDictionaryMgr2<TitleContentConfig>();
        }
    }
}
