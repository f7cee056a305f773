/*
 * Holds one shared store of partner level-up configs, fills it from a table file, and answers
 * count and by-id lookups from it. LoadForClient and LoadForServer only build a path from the
 * client or server data folders and hand it to Load. Load reads the file as a binary table when
 * BinaryTable.IsValid accepts its absolute path, and as a text DBC table otherwise.
 */
namespace MitaTec
{
    public sealed class PartnerLevelUpConfigProvider
    {
        private DataDictionaryMgr2<PartnerLevelUpConfig> m_PartnerLevelUpConfigMgr = new DataDictionaryMgr2<PartnerLevelUpConfig>();
        /// <summary>
        /// Created once when the class is initialised and returned by Instance, so every caller
        /// shares this one manager.
        /// </summary>
        private static PartnerLevelUpConfigProvider s_Instance = new PartnerLevelUpConfigProvider();

        public void LoadForClient()
        {
            Load(ClientDefine.SHARE_TABLE_PATH + ClientDefine.GAME_DATA_TABLE_FOLDER + "PartnerLevelUp-Client.bytes");
        }

        public void LoadForServer()
        {
            Load(ServerDefine.GAMEDATA_PATH + ServerDefine.GAME_DATA_TABLE_FOLDER + "PartnerLevelUp-Server.bytes");
        }

        public void Load(string file)
        {
            // Only the validity check uses the absolute path; both branches pass the manager the
            // path exactly as given.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PartnerLevelUpConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PartnerLevelUpConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PartnerLevelUpConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PartnerLevelUpConfig> PartnerLevelUpConfigMgr
        {
            get { return m_PartnerLevelUpConfigMgr; }
        }

        public int GetPartnerLevelUpConfigCount()
        {
            return m_PartnerLevelUpConfigMgr.GetDataCount();
        }

        public PartnerLevelUpConfig GetPartnerLevelUpConfig(int id)
        {
            return m_PartnerLevelUpConfigMgr.GetDataById(id);
        }

        public static PartnerLevelUpConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
