/*
 * Keeps the expedition prize rows in one DataDictionaryMgr2 behind a single static instance, keyed
 * by each row's m_AwardId. Load prefers the compiled binary table when BinaryTable.IsValid accepts
 * the home-based absolute path, and otherwise reads the same relative path as a DBC table. Client
 * and server load the same file.
 */
using MitaTec;

namespace MitaTec
{
    public sealed class ExpeditionPrizeConfigProvider
    {
        public void LoadForClient()
        {
            Load("Config/ExpeditionPrizeConfig.bin");
        }

        public void LoadForServer()
        {
            Load("Config/ExpeditionPrizeConfig.bin");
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
        public DataDictionaryMgr2<ExpeditionPrizeConfig> ExpeditionPrizeConfigMgr
        {
            get
            {
                return m_DataMgr;
            }
        }
        public int GetExpeditionPrizeConfigCount()
        {
            return m_DataMgr.GetDataCount();
        }
        public ExpeditionPrizeConfig GetExpeditionPrizeConfig(int id)
        {
            // The id is the row's m_AwardId, because that is what ExpeditionPrizeConfig.GetId
            // returns.
            return m_DataMgr.GetDataById(id);
        }

		public static ExpeditionPrizeConfigProvider Instance
		{
			get
			{
				return s_Instance;
			}
		}

		private DataDictionaryMgr2<ExpeditionPrizeConfig> m_DataMgr = new DataDictionaryMgr2<ExpeditionPrizeConfig>();
		/// <summary>
		/// Built when the type is initialised and shared by all callers.
		/// </summary>
		private static ExpeditionPrizeConfigProvider s_Instance = new ExpeditionPrizeConfigProvider();
    }
}
