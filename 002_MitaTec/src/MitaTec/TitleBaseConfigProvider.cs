/*
 * Keeps one shared set of TitleBaseConfig rows keyed by id, loaded from a client or a server file
 * name taken from AppConfig. Load picks the binary reader when BinaryTable.IsValid accepts the
 * absolute path and the DBC text reader otherwise; the SimpleTime fields of each row are derived
 * in that row's own collect methods, not here.
 */
namespace MitaTec
{
    public sealed class TitleBaseConfigProvider
    {
        private DataDictionaryMgr2<TitleBaseConfig> m_TitleBaseConfigMgr;

        private static TitleBaseConfigProvider m_Instance = new TitleBaseConfigProvider();
        #region 属性

        #endregion
        public void LoadForClient()
        {
            Load(MitaTec.AppConfig.TitleBaseConfigFile);
        }

        public void LoadForServer()
        {
            Load(MitaTec.AppConfig.ServerTitleBaseConfigFile);
        }

        public void Load(string file)
        {
            // Only the check uses the absolute path; the manager gets the name as passed.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_TitleBaseConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_TitleBaseConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_TitleBaseConfigMgr.Clear();
        }

        public DataDictionaryMgr2<TitleBaseConfig> TitleBaseConfigMgr
        {
            get { return m_TitleBaseConfigMgr; }
        }

        public int GetTitleBaseConfigCount()
        {
            return m_TitleBaseConfigMgr.GetDataCount();
        }

        public TitleBaseConfig GetTitleBaseConfig(int id)
        {
            return m_TitleBaseConfigMgr.GetDataById(id);
        }

        public static TitleBaseConfigProvider Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Public, so instances other than Instance hold their own empty manager.
        /// </summary>
        public TitleBaseConfigProvider()
        {
            m_TitleBaseConfigMgr = new DataDictionaryMgr2<TitleBaseConfig>();
        }
    }
}
