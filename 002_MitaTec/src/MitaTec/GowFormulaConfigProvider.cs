/*
 * Loads the formula config table into a DataDictionaryMgr2 and exposes it through one shared
 * instance. Load uses the binary reader when BinaryTable accepts the file's absolute path, and the
 * DBC reader otherwise. Clear empties the manager so a later Load can fill it again, and single
 * rows are looked up by id through GetGowFormulaConfig.
 */
namespace MitaTec
{
    public sealed class GowFormulaConfigProvider
    {
        public void LoadForServer()
        {
            this.Load(FilePathDef.GOW_FORMULA_FOR_SERVER);
        }

        public void Load( string file )
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                this.m_GowFormulaConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                this.m_GowFormulaConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save( string file )
        {
        }

        public void Clear( )
        {
            this.m_GowFormulaConfigMgr.Clear();
        }

        public DataDictionaryMgr2<GowFormulaConfig> GowFormulaConfigMgr
        {
            get
            {
                return this.m_GowFormulaConfigMgr;
            }
        }

        public int GetGowFormulaConfigCount( )
        {
            return this.m_GowFormulaConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Passes the id to the manager's lookup; what comes back for an id that was never loaded
        /// is decided by DataDictionaryMgr2.
        /// </summary>
        public GowFormulaConfig GetGowFormulaConfig( int id )
        {
            return this.m_GowFormulaConfigMgr.GetDataById(id);
        }

        public static GowFormulaConfigProvider Instance
        {
            get
            {
                return mInstance;
            }
        }

        DataDictionaryMgr2<GowFormulaConfig> m_GowFormulaConfigMgr;

        static GowFormulaConfigProvider mInstance = new GowFormulaConfigProvider();

        public GowFormulaConfigProvider( )
        {
            m_GowFormulaConfigMgr = new DataDictionaryMgr2<GowFormulaConfig>();
        }
    }
}
