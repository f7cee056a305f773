/*
 * Keeps the expedition rank bands in one DataDictionaryMgr2 behind a single static instance, keyed
 * by ScoreBegin. Load prefers the compiled binary table when the home-based absolute path passes
 * BinaryTable.IsValid, and otherwise reads the DBC form of the same path. FindExpeditionRankConfig
 * maps a score to the band that contains it.
 */
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionRankConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/ExpeditionRankConfig.bin");
        }

        public void LoadForServer()
        {
            Load("Config/ExpeditionRankConfig.bin");
        }

        public void Load(string file)
        {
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
        public DataDictionaryMgr2<ExpeditionRankConfig> ExpeditionRankConfigMgr
        {
            get
            {
                return m_DataMgr;
            }
        }
        public int GetExpeditionRankConfigCount()
        {
            return m_DataMgr.GetDataCount();
        }
        /// <summary>
        /// The id is a band's ScoreBegin, so an exact start score is needed here; use
        /// FindExpeditionRankConfig for any score within a band.
        /// </summary>
        public ExpeditionRankConfig GetExpeditionRankConfig(int id)
        {
            return m_DataMgr.GetDataById(id);
        }

		public static ExpeditionRankConfigProvider Instance
		{
			get
			{
				return s_Instance;
			}
		}

        /// <summary>
        /// Scans every band and returns the first one where ScoreBegin &lt;= score &lt; ScoreEnd,
        /// in the order GetData enumerates the rows. For a band 100 to 200, score 100 matches and
        /// score 200 does not. If bands overlap, the first match in enumeration order wins. If no
        /// band contains the score, or no rows are loaded, the result is null.
        /// </summary>
        public ExpeditionRankConfig FindExpeditionRankConfig(int score)
        {
            foreach (var pair in m_DataMgr.GetData())
            {
                var config = pair.Value as ExpeditionRankConfig;
                if (config != null && score >= config.ScoreBegin && score < config.ScoreEnd)
                {
                    return config;
                }
            }

            return null;
        }

		private DataDictionaryMgr2<ExpeditionRankConfig> m_DataMgr = new DataDictionaryMgr2<ExpeditionRankConfig>();
		private static ExpeditionRankConfigProvider s_Instance = new ExpeditionRankConfigProvider();
    }
}
