/*
 * Holds the effect logic table in one shared, eagerly created instance and fills its
 * DataDictionaryMgr2 from Config/EffectLogicData. The client and server loads read the same path.
 * A valid binary table at the absolute path is preferred over the DBC text table. Afterwards, rows
 * are fetched by effect id or counted, and Clear empties the manager before a reload.
 */
using StorySystem;

namespace MitaTec
{
    public sealed class EffectLogicDataProvider
    {
        #region public interfaces

        public void LoadForClient()
        {
            Load(@"Config/EffectLogicData");
        }

        public void LoadForServer()
        {
            Load(@"Config/EffectLogicData");
        }

        public void Load(string file)
        {
            // The check resolves the absolute path, but the manager is given the relative one.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                _EffectLogicDataMgr.CollectDataFromBinary(file);
            }
            else
            {
                _EffectLogicDataMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }

        public void Clear()
        {
            _EffectLogicDataMgr.Clear();
        }

        public DataDictionaryMgr2<EffectLogicData> EffectLogicDataMgr
        {
            get
            {
                return _EffectLogicDataMgr;
            }
        }

        public int GetEffectLogicDataCount()
        {
            return _EffectLogicDataMgr.GetDataCount();
        }

        public EffectLogicData GetEffectLogicData(int id)
        {
            return _EffectLogicDataMgr.GetDataById(id);
        }

        #endregion //end public interfaces

        public static EffectLogicDataProvider Instance
        {
            get
            {
                return _instance;
            }
        }

        private DataDictionaryMgr2<EffectLogicData> _EffectLogicDataMgr = new DataDictionaryMgr2<EffectLogicData>();
        private static EffectLogicDataProvider _instance = new EffectLogicDataProvider();
    }
}
