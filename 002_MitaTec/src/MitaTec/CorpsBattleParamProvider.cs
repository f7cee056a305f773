
/*
 * Stores battle parameter rows in a dictionary-based manager behind a shared singleton and returns
 * one by id. Only a server load entry exists, and Load chooses binary or DBC reading the same way
 * as the other providers.
 */
namespace MitaTec
{
    public sealed class CorpsBattleParamProvider
    {
        public void LoadForServer()
        {
            Load("Config/CorpsData/CorpsBattleParam.bin");
        }

        public void Load(string file)
        {
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mCorpsBattleParamMgr.CollectDataFromBinary(file);
            }
            else
            {
                mCorpsBattleParamMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {

        }

        public void Clear()
        {
            mCorpsBattleParamMgr.Clear();
        }

        public DataDictionaryMgr2<CorpsBattleParam> CorpsBattleParamMgr
        {
            get
            {
                return mCorpsBattleParamMgr;
            }
        }

        public int GetCorpsBattleParamCount()
        {
            return mCorpsBattleParamMgr.GetDataCount();
        }

        /// <summary>
        /// Delegates straight to the manager's GetDataById, so the result for an unknown id is
        /// whatever that method returns.
        /// </summary>
        public CorpsBattleParam GetCorpsBattleParam(int id)
        {
            return mCorpsBattleParamMgr.GetDataById(id);
        }

        public static CorpsBattleParamProvider Instance
        {
            get
            {
                return mInstance;
            }
        }
        // 军团战战斗参数
        DataDictionaryMgr2<CorpsBattleParam> mCorpsBattleParamMgr = new DataDictionaryMgr2<CorpsBattleParam>();

        static CorpsBattleParamProvider mInstance = new CorpsBattleParamProvider();
    }
}
