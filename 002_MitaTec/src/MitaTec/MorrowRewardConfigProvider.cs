/*
 * Keeps one shared MorrowRewardConfig table, reachable through Instance, and loads it from a data
 * file. It reads the binary form when the file's absolute path holds a valid binary table and
 * otherwise reads the file as a text table. Lookups by id and the row count go straight to the
 * DataDictionaryMgr2 that holds the rows.
 */
namespace MitaTec
{
    public sealed class MorrowRewardConfigProvider
    {
        public void LoadForClient()
        {
            Load("scripts/data/MorrowRewardConfig.txt");
        }

        public void LoadForServer()
        {
            Load("scripts/data/MorrowRewardConfig.txt");
        }

        public void Load(string file)
        {
            // Validity is checked on the absolute path, while the relative path is what gets
            // passed on to the manager.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_dictMorrowRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                if (!m_dictMorrowRewardConfigMgr.CollectDataFromDBC(file))
                {
                    return;
                }
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            m_dictMorrowRewardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<MorrowRewardConfig> MorrowRewardConfigMgr
        {
            get { return m_dictMorrowRewardConfigMgr; }
        }
        public int GetMorrowRewardConfigCount()
        {
            return m_dictMorrowRewardConfigMgr.GetDataCount();
        }

        public MorrowRewardConfig GetMorrowRewardConfig(int id)
        {
            return m_dictMorrowRewardConfigMgr.GetDataById(id);
        }

        public static MorrowRewardConfigProvider Instance { get { return s_kInstance; } }

        private DataDictionaryMgr2<MorrowRewardConfig> m_dictMorrowRewardConfigMgr = new DataDictionaryMgr2<MorrowRewardConfig>();
        /// <summary>
        /// Created during static initialization, so Instance never returns null.
        /// </summary>
        private static MorrowRewardConfigProvider s_kInstance = new MorrowRewardConfigProvider();
    }
}
