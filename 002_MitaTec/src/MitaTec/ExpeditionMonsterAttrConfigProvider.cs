/*
 * Loads monster stat bonus rows into a DataDictionaryMgr2 and serves them by id, usually through
 * the shared Instance. The client and server entry points differ only in the relative path they
 * pass to Load. Load uses the binary reader when BinaryTable.IsValid accepts the resolved file,
 * and the text reader otherwise. Clear empties the manager until the next load.
 */
namespace MitaTec
{
    public sealed class ExpeditionMonsterAttrConfigProvider
    {
        public void LoadForClient()
        {
            // The client path names a .bin file, while the server path has no extension. Both
            // still go through the same format check in Load.
            Load("config/ExpeditionMonsterAttrConfig.bin");
        }

        public void LoadForServer()
        {
            Load("config/server/ExpeditionMonsterAttrConfig");
        }

        public void Load(string file)
        {
            // Only the format check uses the resolved path; the manager receives the file name as
            // given.
            string src_path = HomePath.GetAbsolutePath(file);
            if (BinaryTable.IsValid(src_path))
            {
                m_ExpeditionMonsterAttrConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ExpeditionMonsterAttrConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ExpeditionMonsterAttrConfigMgr.Clear();
        }

        DataDictionaryMgr2<ExpeditionMonsterAttrConfig> m_ExpeditionMonsterAttrConfigMgr;

        public DataDictionaryMgr2<ExpeditionMonsterAttrConfig> ExpeditionMonsterAttrConfigMgr
        {
            get { return m_ExpeditionMonsterAttrConfigMgr; }
        }

        public int GetExpeditionMonsterAttrConfigCount()
        {
            return m_ExpeditionMonsterAttrConfigMgr.GetDataCount();
        }

        public ExpeditionMonsterAttrConfig GetExpeditionMonsterAttrConfig(int id)
        {
            return m_ExpeditionMonsterAttrConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created when the type is first initialized. The public constructor means other instances
        /// can exist alongside this shared one.
        /// </summary>
        static ExpeditionMonsterAttrConfigProvider s_instance = new ExpeditionMonsterAttrConfigProvider();

        public static ExpeditionMonsterAttrConfigProvider Instance
        {
            get { return s_instance; }
        }

        public ExpeditionMonsterAttrConfigProvider()
        {
            m_ExpeditionMonsterAttrConfigMgr = new DataDictionaryMgr2<ExpeditionMonsterAttrConfig>();
        }
    };
}
