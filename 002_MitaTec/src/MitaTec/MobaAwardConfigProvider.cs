/*
 * Holds the MobaAwardConfig records in one shared DataDictionaryMgr2 reached through Instance, and
 * fills it from a configuration file either as a binary table or through the DBC row path. Callers
 * pick LoadForClient, which uses the .txt path, or LoadForServer, which uses the path without an
 * extension, and then read records by id or count.
 */
using MitaTec;
namespace MitaTec
{
    sealed public class MobaAwardConfigProvider
    {
        public void LoadForClient()
        {
            this.Load("Data/数值配置/MOBAStar.txt");
        }

        public void LoadForServer()
        {
            this.Load("Data/数值配置/MOBAStar");
        }
        public void Load(string file)
        {
            // The absolute path decides the format: when BinaryTable.IsValid accepts it the binary
            // loader runs, otherwise the same relative path goes to the DBC loader.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mMobaAwardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                mMobaAwardConfigMgr.CollectDataFromDBC(file);
            }
        }


        public void Save(string file)
        {
            ;
        }


        public void Clear()
        {
            mMobaAwardConfigMgr.Clear();
        }


        public DataDictionaryMgr2<MobaAwardConfig> MobaAwardConfigMgr
        {
            get { return mMobaAwardConfigMgr; }
        }


        public int GetMobaAwardConfigCount()
        {
            return mMobaAwardConfigMgr.GetDataCount();
        }


        public MobaAwardConfig GetMobaAwardConfig(int id)
        {
            return mMobaAwardConfigMgr.GetDataById(id);
        }


        public static MobaAwardConfigProvider Instance
        {
            get { return s_instance; }
        }

        DataDictionaryMgr2<MobaAwardConfig> mMobaAwardConfigMgr = new DataDictionaryMgr2<MobaAwardConfig>();
        static MobaAwardConfigProvider s_instance = new MobaAwardConfigProvider();
    }
}
