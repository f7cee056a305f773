/*
 * Holds hit sound config rows in a dictionary keyed by id, shared through Instance. Only a client
 * load path exists. Load reads the binary table when it is valid and returns early, and otherwise
 * reads the DBC table. Save does nothing, and Clear empties the dictionary.
 */
namespace MitaTec
{
    public sealed class HitSoundConfigProvider
    {

        private static HitSoundConfigProvider instance = new HitSoundConfigProvider();

        private DataDictionaryMgr2<HitSoundConfig> m_DataManager;

        public HitSoundConfigProvider()
        {
            m_DataManager = new DataDictionaryMgr2<HitSoundConfig>();
        }

        public void LoadForClient()
        {
            Load(StringDefine.UGE_GameClient_Config_HitSound_Dir);
        }

        public void Load(string file)  
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataManager.CollectDataFromBinary(file);
                // Returning here keeps the DBC path from also running and collecting the same rows
                // a second time.
                return;
            }

            m_DataManager.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_DataManager.Clear();
        }

        public DataDictionaryMgr2<HitSoundConfig> HitSoundConfigMgr
        {
            get { return m_DataManager; }
        }


        public int GetHitSoundConfigCount()
        {
            return m_DataManager.GetDataCount();
        }

        public HitSoundConfig GetHitSoundConfig(int id)
        {
            return m_DataManager.GetDataById(id);
        }

        public static HitSoundConfigProvider Instance
        {
            get { return HitSoundConfigProvider.instance; }
        }
    }
}
