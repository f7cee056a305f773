/*
 * Keeps the loaded defense award rows in one shared instance and answers lookups by id and row
 * count. Loading uses the binary reader when the file validates as a binary table and falls back
 * to DBC text otherwise. The client and server loaders differ only in the file name they pass.
 */
using UnityEngine;

namespace MitaTec
{
    public sealed class PlatformDefenseAwardConfigProvider
    {
        private DataDictionaryMgr2<PlatformDefenseAwardConfig> m_DataMgr = new DataDictionaryMgr2<PlatformDefenseAwardConfig>();

        /// <summary>
        /// Created when the type is initialized, so Instance is never null.
        /// </summary>
        private static PlatformDefenseAwardConfigProvider m_Instance = new PlatformDefenseAwardConfigProvider();

        public void LoadForClient()
        {
            Load(FileDefine.MASTER_DEFENSE_AWARD_FILE_CLIENT);
        }

        public void LoadForServer()
        {
            Load(FileDefine.MASTER_DEFENSE_AWARD_FILE_SERVER);
        }

        public void Load(string file)
        {
            // Validity is checked on the path that HomePath resolves, while the data manager
            // receives the file name as given.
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

        public DataDictionaryMgr2<PlatformDefenseAwardConfig> PlatformDefenseAwardConfigMgr
        {
            get
            {
                return m_DataMgr;
            }
        }

        public int GetPlatformDefenseAwardConfigCount()
        {
            return m_DataMgr.GetDataCount();
        }

        public PlatformDefenseAwardConfig GetPlatformDefenseAwardConfig(int id)
        {
            return m_DataMgr.GetDataById(id);
        }

        public static PlatformDefenseAwardConfigProvider Instance
        {
            get
            {
                return m_Instance;
            }
        }
    }
}
