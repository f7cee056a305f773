/*
 * Owns one shared dictionary of InviteRewardConfig rows, keyed by each row's GetId, and loads it
 * from a data file. If the resolved path holds a valid binary table the rows are decoded from it;
 * otherwise they are read as DBC text. Client and server pass different file names to the same
 * Load.
 */
namespace MitaTec
{
    public sealed class InviteRewardConfigProvider
    {
        DataDictionaryMgr2<InviteRewardConfig> m_InviteRewardConfigMgr;

        /// <summary>
        /// Created during type initialisation. Because the constructor is public, any other
        /// instance gets its own separate dictionary.
        /// </summary>
        private static InviteRewardConfigProvider s_Instance = new InviteRewardConfigProvider();


        public void LoadForClient()
        {
            this.Load("Data/InviteRewardConfigClient.byte");
        }
        public void LoadForServer()
        {
            this.Load("Data/InviteRewardConfig.byte");
        }
        public void Load(string file)
        {
            // Only the validity check uses the absolute path; the manager receives the relative
            // name as given.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_InviteRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_InviteRewardConfigMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }
        public void Clear()
        {
            m_InviteRewardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<InviteRewardConfig> InviteRewardConfigMgr
        {
            get { return m_InviteRewardConfigMgr; }
        }

        public int GetInviteRewardConfigCount()
        {
            return m_InviteRewardConfigMgr.GetDataCount();
        }


        public InviteRewardConfig GetInviteRewardConfig(int id)
        {
            return m_InviteRewardConfigMgr.GetDataById(id);
        }

        public static InviteRewardConfigProvider Instance
        {
            get { return s_Instance; }
        }


        public InviteRewardConfigProvider()
        {
            m_InviteRewardConfigMgr = new DataDictionaryMgr2<InviteRewardConfig>();
        }
    }

}
