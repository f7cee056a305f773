/*
 * Keeps the levelup experience rows in a DataDictionaryMgr2 behind a process-wide instance. Load
 * fills it from the binary form of the file when BinaryTable finds it valid, else from the text
 * table, and lookups go by id.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 主角升级经验表
    /// </summary>
    public sealed class PlayerLevelupExpConfigProvider
    {
        private DataDictionaryMgr2<PlayerLevelupExpConfig> m_PlayerLevelupExpConfigMgr = new DataDictionaryMgr2<PlayerLevelupExpConfig>();

        public void LoadForClient()
        {
            // Client and server load the same path.
            Load("Config/PlayerLevelupExpConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/PlayerLevelupExpConfig.txt");
        }

        /// <summary>
        /// The validity check uses the path resolved by HomePath, while the manager is given the
        /// path as passed.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PlayerLevelupExpConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PlayerLevelupExpConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PlayerLevelupExpConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PlayerLevelupExpConfig> PlayerLevelupExpConfigMgr
        {
            get { return m_PlayerLevelupExpConfigMgr; }
        }

        public int GetPlayerLevelupExpConfigCount()
        {
            return m_PlayerLevelupExpConfigMgr.GetDataCount();
        }

        public PlayerLevelupExpConfig GetPlayerLevelupExpConfig(int id)
        {
            return m_PlayerLevelupExpConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created with the class, so Instance is never null; Clear empties its rows without
        /// replacing it.
        /// </summary>
        private static PlayerLevelupExpConfigProvider s_Instance = new PlayerLevelupExpConfigProvider();
        public static PlayerLevelupExpConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
