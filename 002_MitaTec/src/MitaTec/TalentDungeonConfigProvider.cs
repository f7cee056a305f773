/*
 * Loads the talent dungeon table into one DataDictionaryMgr2 and serves its rows by id through a
 * static instance created when the class initializes. Client and server loading read the same
 * relative path. Load chooses the binary table when BinaryTable.IsValid accepts that file's
 * absolute path and falls back to the text table otherwise. The manager is exposed directly, so
 * callers can reach it besides the count and by-id helpers.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 天赋副本表（列名在隐藏字串里）
    /// </summary>
    public sealed class TalentDungeonConfigProvider
    {
        private DataDictionaryMgr2<TalentDungeonConfig> m_TalentDungeonConfigMgr = new DataDictionaryMgr2<TalentDungeonConfig>();

        public void LoadForClient()
        {
            Load("Config/TalentDungeonConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/TalentDungeonConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_TalentDungeonConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_TalentDungeonConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_TalentDungeonConfigMgr.Clear();
        }

        public DataDictionaryMgr2<TalentDungeonConfig> TalentDungeonConfigMgr
        {
            get { return m_TalentDungeonConfigMgr; }
        }

        public int GetTalentDungeonConfigCount()
        {
            return m_TalentDungeonConfigMgr.GetDataCount();
        }

        public TalentDungeonConfig GetTalentDungeonConfig(int id)
        {
            // The lookup goes straight to the manager, so an id that was not loaded gets whatever
            // GetDataById returns for it.
            return m_TalentDungeonConfigMgr.GetDataById(id);
        }

        private static TalentDungeonConfigProvider s_Instance = new TalentDungeonConfigProvider();
        public static TalentDungeonConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
