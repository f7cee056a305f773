/*
 * Keeps the expedition monster config rows in one DataDictionaryMgr2 reached through a single
 * static instance. Load reads the compiled binary table when the file at its home-based absolute
 * path passes BinaryTable.IsValid, and otherwise reads the same relative path as a DBC table.
 * Client and server load the same file. Callers then look rows up by id, count them, or scan all
 * of them for the highest fighting score of one monster type.
 */
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionMonsterConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/ExpeditionMonsterConfig.bin");
        }

        public void LoadForServer()
        {
            Load("Config/ExpeditionMonsterConfig.bin");
        }

        public void Load(string file)
        {
            // The check uses the absolute path, but both loaders are given the relative path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataMgr.CollectDataFromBinary(file);
                return;
            }

            m_DataMgr.CollectDataFromDBC(file);
        }
        /// <summary>
        /// Writes nothing, and the file argument is ignored.
        /// </summary>
        public void Save(string file)
        {
            // empty
        }
        public void Clear()
        {
            m_DataMgr.Clear();
        }
        public DataDictionaryMgr2<ExpeditionMonsterConfig> ExpeditionMonsterConfigMgr
        {
            get
            {
                return m_DataMgr;
            }
        }
        public int GetExpeditionMonsterConfigCount()
        {
            return m_DataMgr.GetDataCount();
        }
        public ExpeditionMonsterConfig GetExpeditionMonsterConfig(int id)
        {
            return m_DataMgr.GetDataById(id);
        }

		public static ExpeditionMonsterConfigProvider Instance
		{
			get
			{
				return s_Instance;
			}
		}

        /// <summary>
        /// Every row is looked at, whatever its id. The result starts at 0, so it is 0 when nothing
        /// matches and never negative. Scores 30, 80 and 50 for one type give 80.
        /// </summary>
        public int GetMaxScoreByType(MonsterType type)
        {
            int result = 0;
            foreach (var item in m_DataMgr.GetData())
            {
                // The cast yields null for a value of any other type, so such rows are skipped.
                ExpeditionMonsterConfig config = item.Value as ExpeditionMonsterConfig;
                if (config != null && type == config.m_Type)
                {
                    result = result < config.m_FightingScore ? config.m_FightingScore : result;
                }
            }

            return result;
        }

		private DataDictionaryMgr2<ExpeditionMonsterConfig> m_DataMgr = new DataDictionaryMgr2<ExpeditionMonsterConfig>();
		/// <summary>
		/// Created when the type is initialised and shared by every caller, so Clear or Load on it
		/// affects all users.
		/// </summary>
		private static ExpeditionMonsterConfigProvider s_Instance = new ExpeditionMonsterConfigProvider();
    }
}
