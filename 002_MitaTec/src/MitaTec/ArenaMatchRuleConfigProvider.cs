
/*
 * Holds the arena match rule table as one shared instance, filled from a binary table when the
 * resolved file passes the binary check and otherwise from the DBC source. Callers load it first
 * through LoadForServer or Load, then read entries by id or the entry count through getters that
 * all use the one dictionary manager built in the constructor.
 */
namespace MitaTec
{
    public sealed class ArenaMatchRuleConfigProvider
    {
        private DataDictionaryMgr2<ArenaMatchRuleConfig> m_ArenaMatchRuleConfig;
        private static ArenaMatchRuleConfigProvider m_Instance = new ArenaMatchRuleConfigProvider();

        public void LoadForServer()
        {
            this.Load("23ae52b3-b5f9-4af2-86ca-95ef7e7300bc");
        }

        public void Load(string file)
        {
            // The binary check looks at the path HomePath resolves, while either collector
            // receives the name exactly as passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
                this.m_ArenaMatchRuleConfig.CollectDataFromBinary(file);
            else
                this.m_ArenaMatchRuleConfig.CollectDataFromDBC(file);
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_ArenaMatchRuleConfig.Clear();
        }

        public DataDictionaryMgr2<ArenaMatchRuleConfig> ArenaMatchRuleConfigMgr
        {
            get
            {
                return this.m_ArenaMatchRuleConfig;
            }
        }
        public int GetArenaMatchRuleConfigCount()
        {
            return m_ArenaMatchRuleConfig.GetDataCount();
        }
        public ArenaMatchRuleConfig GetArenaMatchRuleConfig(int id)
        {
            return m_ArenaMatchRuleConfig.GetDataById(id);
        }
        public static ArenaMatchRuleConfigProvider Instance
        {
            get
            {
                return m_Instance;
            }
        }
        public ArenaMatchRuleConfigProvider()
        {
            m_ArenaMatchRuleConfig = new DataDictionaryMgr2<ArenaMatchRuleConfig>();
        }
    }
}
