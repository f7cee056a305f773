/*
 * Holds the levelup growth rows in a DataDictionaryMgr2 reached through one static instance. Load
 * picks the binary form of the file when BinaryTable accepts the resolved path and falls back to
 * the text table otherwise.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 主角升级成长表
    /// </summary>
    public sealed class PlayerLevelupConfigProvider
    {
        private DataDictionaryMgr2<PlayerLevelupConfig> m_PlayerLevelupConfigMgr = new DataDictionaryMgr2<PlayerLevelupConfig>();

        public void LoadForClient()
        {
            // Client and server load the same file.
            Load("Config/PlayerLevelupConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/PlayerLevelupConfig.txt");
        }

        /// <summary>
        /// file stays relative when handed to the manager; only the validity test sees the HomePath
        /// absolute path.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PlayerLevelupConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PlayerLevelupConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PlayerLevelupConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PlayerLevelupConfig> PlayerLevelupConfigMgr
        {
            get { return m_PlayerLevelupConfigMgr; }
        }

        public int GetPlayerLevelupConfigCount()
        {
            return m_PlayerLevelupConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Goes straight to the manager's GetDataById; what an unknown id yields is decided there.
        /// </summary>
        public PlayerLevelupConfig GetPlayerLevelupConfig(int id)
        {
            return m_PlayerLevelupConfigMgr.GetDataById(id);
        }

        private static PlayerLevelupConfigProvider s_Instance = new PlayerLevelupConfigProvider();
        public static PlayerLevelupConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
