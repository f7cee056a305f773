/*
 * Provides a single shared instance that loads ClickNpcConfig rows, from a binary file when
 * BinaryTable.IsValid accepts its absolute path and otherwise from a DBC file. Lookups by m_LinkId
 * go through the row manager.
 */
namespace MitaTec
{

    public sealed class ClickNpcConfigProvider
    {
        private DataDictionaryMgr2<ClickNpcConfig> m_ClickNpcConfigMgr = new DataDictionaryMgr2<ClickNpcConfig>();
        private static ClickNpcConfigProvider s_Instance;

        public void LoadForClient()
        {
            this.Load("datatable/ClickNpc.bin");
        }

        public void Load(string file)
        {
            // Only the validity check uses the absolute path; the manager is given the relative
            // path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_ClickNpcConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_ClickNpcConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            this.m_ClickNpcConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ClickNpcConfig> ClickNpcConfigMgr
        {
            get
            {
                return this.m_ClickNpcConfigMgr;
            }
        }

        public int GetClickNpcConfigCount()
        {
            return this.m_ClickNpcConfigMgr.GetDataCount();
        }

        public ClickNpcConfig GetClickNpcConfig(int id)
        {
            return this.m_ClickNpcConfigMgr.GetDataById(id);
        }

        public static ClickNpcConfigProvider Instance
        {
            get
            {
                return ClickNpcConfigProvider.s_Instance;
            }
        }

        /// <summary>
        /// The static constructor creates the shared instance before Instance is first read.
        /// </summary>
        static ClickNpcConfigProvider()
        {
            ClickNpcConfigProvider.s_Instance = new ClickNpcConfigProvider();
        }
    }
}
