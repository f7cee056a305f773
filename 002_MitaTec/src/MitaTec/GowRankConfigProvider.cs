/*
 * Loads rank rows into a list manager behind one shared instance, from either the client or the
 * server path. Load checks the absolute path with BinaryTable.IsValid and reads binary rows if the
 * check passes, DBC rows if not. Clear empties the list so the next Load starts fresh.
 */
namespace MitaTec
{
    public sealed class GowRankConfigProvider
    {
        public void LoadForClient()
        {
            this.Load(FilePathDef.GOW_RANK_FOR_CLIENT);

        }

        public void LoadForServer()
        {
            this.Load(FilePathDef.GOW_RANK_FOR_SERVER);
        }

        public void Load( string file )
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_GowRankConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_GowRankConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save( string file )
        {
        }

        public void Clear( )
        {
            this.m_GowRankConfigMgr.Clear();
        }

        /// <summary>
        /// The only way to reach single rank rows, because the provider itself exposes just the
        /// count.
        /// </summary>
        public DataListMgr2<GowRankConfig> GowRankConfigMgr
        {
            get
            {
                return this.m_GowRankConfigMgr;
            }
        }

        public int GetGowRankConfigCount( )
        {
            return this.m_GowRankConfigMgr.GetDataCount();
        }

        public static GowRankConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        DataListMgr2<GowRankConfig> m_GowRankConfigMgr;

        static GowRankConfigProvider mInstance = new GowRankConfigProvider();

        public GowRankConfigProvider( )
        {
            m_GowRankConfigMgr = new DataListMgr2<GowRankConfig>();
        }
    }
}
