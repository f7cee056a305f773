/*
 * Holds GowTimeConfig rows in a list manager, read either from a binary table or, when that file
 * is not a valid binary table, from a DBC table. LoadForClient and LoadForServer differ only in
 * which path constant they pass to Load. A shared instance is built when the type is first used
 * and is reached through Instance, although the public constructor still lets callers make
 * separate copies. Save does nothing.
 */
using MitaTec;

namespace MitaTec
{
    public sealed class GowTimeConfigProvider
    {
        private static GowTimeConfigProvider instance = new GowTimeConfigProvider();

        private DataListMgr2<GowTimeConfig> m_DataListMgr;

        public GowTimeConfigProvider()
        {
            m_DataListMgr = new DataListMgr2<GowTimeConfig>();
        }

        public void LoadForClient()
        {
            Load(StringDefine.UGE_GameClient_Config_GowTime_Dir);
        }

        public void LoadForServer()
        {
            Load(StringDefine.UGE_GameServer_Config_GowTime_Dir);
        }

        public void Load(string file)
        {
            // The validity check runs on the absolute path, but the collectors receive the path as
            // it was passed in.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_DataListMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_DataListMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_DataListMgr.Clear();
        }

        public DataListMgr2<GowTimeConfig> GowTimeConfigMgr
        {
            get { return m_DataListMgr; }
        }

        public int GetGowTimeConfigCount()
        {
            return m_DataListMgr.GetDataCount();
        }

        public static GowTimeConfigProvider Instance
        {
            get { return GowTimeConfigProvider.instance; }
        }
    }



}
