using StorySystem;

namespace MitaTec
{
    /// <summary>
    /// Process-wide holder of skill preload entries, loaded only on the client.
    /// </summary>
    public sealed class DynamicResCacheProvider
    {
        #region public interfaces

        public void LoadForClient()
        {
            Load(@"Config/DynamicResCache");
        }

        /// <summary>
        /// A valid binary file wins over the text table; both fill the same store, which is not
        /// cleared here.
        /// </summary>
        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                _DynamicResCacheDataMgr.CollectDataFromBinary(file);
            }
            else
            {
                _DynamicResCacheDataMgr.CollectDataFromDBC(file);
            }
        }
        /// <summary>
        /// Intentionally empty: nothing is written back.
        /// </summary>
        public void Save(string file)
        {
        }

        public void Clear()
        {
            _DynamicResCacheDataMgr.Clear();
        }

        public DataDictionaryMgr2<DynamicResCacheData> DynamicResCacheDataMgr
        {
            get
            {
                return _DynamicResCacheDataMgr;
            }
        }

        public int GetDynamicResCacheDataCount()
        {
            return _DynamicResCacheDataMgr.GetDataCount();
        }

        /// <summary>
        /// Looks up by m_SkillId, the value GetId returns.
        /// </summary>
        public DynamicResCacheData GetDynamicResCacheData(int id)
        {
            return _DynamicResCacheDataMgr.GetDataById(id);
        }

        #endregion //end public interfaces

        public static DynamicResCacheProvider Instance
        {
            get
            {
                return _instance;
            }
        }

        private DataDictionaryMgr2<DynamicResCacheData> _DynamicResCacheDataMgr = new DataDictionaryMgr2<DynamicResCacheData>();
        private static DynamicResCacheProvider _instance = new DynamicResCacheProvider();
    }
}
