/*
 * Keeps one process-wide table of AiSkillComboList records for lookup by integer id. The client
 * and server loaders pass different file paths to Load, which fills the table from a binary file
 * when one passes validation and from a DBC file otherwise. The count and lookup methods then
 * query the same shared manager.
 */
using vTa6KjtcVqQpg83Cmor;
using MitaTec;
namespace MitaTec
{
    public sealed class AiSkillComboListProvider
    {
        private DataDictionaryMgr2<AiSkillComboList> m_AiSkillComboListMgr = new DataDictionaryMgr2<AiSkillComboList>();
        /// <summary>
        /// Built when the type initializes, so Instance never returns null.
        /// </summary>
        private static AiSkillComboListProvider s_Instance = new AiSkillComboListProvider();
        public void LoadForClient()
        {
            Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(58116));
        }
        public void LoadForServer()
        {
            Load(vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(58180));
        }
        public void Load(string file)
        {
            // Only this validity check uses the absolute path; both readers receive the path
            // exactly as it was given.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
m_AiSkillComboListMgr.CollectDataFromBinary(file);
            }
            else
            {
m_AiSkillComboListMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }
        public void Clear()
        {
            m_AiSkillComboListMgr.Clear();
        }
        public DataDictionaryMgr2<AiSkillComboList> AiSkillComboListMgr
        {
            get
            {
return m_AiSkillComboListMgr;
            }
        }
        public int GetAiSkillComboListCount()
        {
return m_AiSkillComboListMgr.GetDataCount();
        }
        public AiSkillComboList GetAiSkillComboList(int id)
        {
return m_AiSkillComboListMgr.GetDataById(id);
        }
        public static AiSkillComboListProvider Instance
        {
            get
            {
return s_Instance;
            }
        }
    }
}
