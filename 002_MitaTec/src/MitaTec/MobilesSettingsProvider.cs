/*
 * Keeps the MobilesSettings rows in one shared DataListMgr2 reached through Instance, loaded only
 * from the client path, which has no file extension. The rows are held as a list, so callers get
 * the count or the manager itself rather than a lookup by id.
 */
using System;
using MitaTec;
using StrLine = System.String;
namespace MitaTec
{
    sealed public class MobilesSettingsProvider
    {
        public void LoadForClient()
        {
            this.Load("Data/数值配置/MobilesSettings");
        }
        public void Load(string file)
        {
            // Uses the binary loader when BinaryTable.IsValid accepts the absolute path, otherwise
            // the DBC loader on the same relative path.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                mMobilesSettingsMgr.CollectDataFromBinary(file);
            }
            else
            {
                mMobilesSettingsMgr.CollectDataFromDBC(file);
            }
        }


        public void Save(string file)
        {
            ;
        }


        public void Clear()
        {
            mMobilesSettingsMgr.Clear();
        }


        public DataListMgr2<MobilesSettings> MobilesSettingsMgr
        {
            get { return mMobilesSettingsMgr; }
        }


        public int GetMobilesSettingsCount()
        {
            return mMobilesSettingsMgr.GetDataCount();
        }

        public static MobilesSettingsProvider Instance
        {
            get { return s_instance; }
        }

        DataListMgr2<MobilesSettings> mMobilesSettingsMgr = new DataListMgr2<MobilesSettings>();

        static MobilesSettingsProvider s_instance = new MobilesSettingsProvider();
    }
}
