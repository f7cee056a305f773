/*
 * Holds the drop rule table in one shared, eagerly created instance and fills its
 * DataDictionaryMgr2 from Config/DropRule. It reads the binary table when a valid one sits at the
 * resolved absolute path, and the DBC text table otherwise. Callers load once, then read rows by
 * id or get the count through the manager. Clear empties the manager so that a later Load starts
 * from nothing.
 */
using StorySystem;

namespace MitaTec
{
    public sealed class DropRuleConfigProvider
    {
        #region public interfaces

        public void LoadForClient()
        {
            Load(@"Config/DropRule");
        }

        public void LoadForServer()
        {
            Load(@"Config/DropRule");
        }

        public void Load(string file)
        {
            // Validity is tested on the absolute path, but the manager's collect methods are given
            // the relative path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                _DropRuleConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                _DropRuleConfigMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }

        public void Clear()
        {
            _DropRuleConfigMgr.Clear();
        }

        public DataDictionaryMgr2<DropRuleConfig> DropRuleConfigMgr
        {
            get
            {
                return _DropRuleConfigMgr;
            }
        }

        public int GetDropRuleConfigCount()
        {
            return _DropRuleConfigMgr.GetDataCount();
        }

        public DropRuleConfig GetDropRuleConfig(int id)
        {
            return _DropRuleConfigMgr.GetDataById(id);
        }

        #endregion //end public interfaces

        public static DropRuleConfigProvider Instance
        {
            get
            {
                return _instance;
            }
        }

        private DataDictionaryMgr2<DropRuleConfig> _DropRuleConfigMgr = new DataDictionaryMgr2<DropRuleConfig>();
        private static DropRuleConfigProvider _instance = new DropRuleConfigProvider();
    }
}
