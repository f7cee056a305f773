/*
 * Keeps the single shared store of partner stage-up configs and loads it from a client or server
 * table file. Load picks binary reading when BinaryTable.IsValid accepts the file's absolute path,
 * and text DBC reading otherwise. After loading, rows are reached by id or counted through the
 * manager.
 */
namespace MitaTec
{
    public sealed class PartnerStageUpConfigProvider
    {
        private DataDictionaryMgr2<PartnerStageUpConfig> m_PartnerStageUpConfigMgr = new DataDictionaryMgr2<PartnerStageUpConfig>();
        /// <summary>
        /// Built once at class initialisation; Instance always returns this same object.
        /// </summary>
        private static PartnerStageUpConfigProvider s_Instance = new PartnerStageUpConfigProvider();

        public void LoadForClient()
        {
            Load(ClientDefine.SHARE_TABLE_PATH + ClientDefine.GAME_DATA_TABLE_FOLDER + "PartnerStageUp-Client.bytes");
        }

        public void LoadForServer()
        {
            Load(ServerDefine.GAMEDATA_PATH + ServerDefine.GAME_DATA_TABLE_FOLDER + "PartnerStageUp-Server.bytes");
        }

        public void Load(string file)
        {
            // The absolute path is used only for the format check; the manager receives the path
            // unchanged.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PartnerStageUpConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PartnerStageUpConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PartnerStageUpConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PartnerStageUpConfig> PartnerStageUpConfigMgr
        {
            get { return m_PartnerStageUpConfigMgr; }
        }

        public int GetPartnerStageUpConfigCount()
        {
            return m_PartnerStageUpConfigMgr.GetDataCount();
        }

        public PartnerStageUpConfig GetPartnerStageUpConfig(int id)
        {
            return m_PartnerStageUpConfigMgr.GetDataById(id);
        }

        public static PartnerStageUpConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
