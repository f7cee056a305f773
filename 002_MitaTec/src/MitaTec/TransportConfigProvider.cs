/*
 * Keeps one shared set of TransportConfig rows keyed by id, loaded from the server file named in
 * AppConfig, choosing the binary reader when BinaryTable.IsValid accepts the absolute path and the
 * DBC text reader otherwise. GenTransportId is a static helper that combines two scene ids into
 * one int.
 */
namespace MitaTec
{
    public sealed class TransportConfigProvider
    {
        private DataDictionaryMgr2<TransportConfig> m_TransportConfigPool;

        private static TransportConfigProvider m_Instance = new TransportConfigProvider();
        #region 属性

        #endregion
        public void LoadForServer()
        {
            Load(AppConfig.TransportConfigFileSrv);
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_TransportConfigPool.CollectDataFromBinary(file);
            }
            else
            {
                m_TransportConfigPool.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_TransportConfigPool.Clear();
        }

        public DataDictionaryMgr2<TransportConfig> TransportConfigMgr
        {
            get { return m_TransportConfigPool; }
        }

        public int GetTransportConfigCount()
        {
            return m_TransportConfigPool.GetDataCount();
        }

        public TransportConfig GetTransportConfig(int id)
        {
            return m_TransportConfigPool.GetDataById(id);
        }

        public static TransportConfigProvider Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Puts the source scene above the 10000 place and the target below it: scenes 12 and 345
        /// give 120345. The two stay separable only while targetSceneId lies in 0 to 9999.
        /// </summary>
        public static int GenTransportId(int fromSceneId, int targetSceneId)
        {
            return fromSceneId*10000 + targetSceneId;
        }

        public TransportConfigProvider()
        {
            m_TransportConfigPool = new DataDictionaryMgr2<TransportConfig>();
        }
    }
}
