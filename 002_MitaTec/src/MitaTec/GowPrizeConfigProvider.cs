/*
 * Loads prize rows into a list manager behind one shared instance, with separate client and server
 * file paths. Load uses the binary reader when BinaryTable accepts the file's absolute path, and
 * the DBC reader otherwise. Clear empties the list before a reload. Single rows are reached
 * through GowPrizeConfigMgr, since the provider itself offers only a count.
 */
namespace MitaTec
{
    public sealed class GowPrizeConfigProvider
    {
        public void LoadForClient()
        {
            this.Load(FilePathDef.GOW_PRIZE_FOR_CLIENT);

        }

        public void LoadForServer()
        {
            this.Load(FilePathDef.GOW_PRIZE_FOR_SERVER);
        }

        public void Load( string file )
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_GowPrizeConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_GowPrizeConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save( string file )
        {
        }

        public void Clear( )
        {
            this.m_GowPrizeConfigMgr.Clear();
        }

        public DataListMgr2<GowPrizeConfig> GowPrizeConfigMgr
        {
            get
            {
                return this.m_GowPrizeConfigMgr;
            }
        }

        public int GetGowPrizeConfigCount( )
        {
            return this.m_GowPrizeConfigMgr.GetDataCount();
        }

        public static GowPrizeConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        DataListMgr2<GowPrizeConfig> m_GowPrizeConfigMgr;

        /// <summary>
        /// Created during type initialization, so Instance never returns null. The public
        /// constructor still allows separate instances, each with its own list.
        /// </summary>
        static GowPrizeConfigProvider mInstance = new GowPrizeConfigProvider();

        public GowPrizeConfigProvider( )
        {
            m_GowPrizeConfigMgr = new DataListMgr2<GowPrizeConfig>();
        }
    }
}
