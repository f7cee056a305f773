/*
 * Owns the hero table in a dictionary manager and exposes it through one static instance. Loading
 * prefers a valid binary table at the resolved path and otherwise reads the text file.
 * GetPlayerConfig then fetches a row by its id.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 主角(英雄)表
    /// </summary>
    public sealed class PlayerConfigProvider
    {
        private DataDictionaryMgr2<PlayerConfig> m_PlayerConfigMgr = new DataDictionaryMgr2<PlayerConfig>();

        /// <summary>
        /// Client and server both read the same table path.
        /// </summary>
        public void LoadForClient()
        {
            Load("Config/PlayerConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/PlayerConfig.txt");
        }

        /// <summary>
        /// Only the validity check uses the absolute path; both collect calls receive the relative
        /// name.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_PlayerConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_PlayerConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_PlayerConfigMgr.Clear();
        }

        public DataDictionaryMgr2<PlayerConfig> PlayerConfigMgr
        {
            get { return m_PlayerConfigMgr; }
        }

        public int GetPlayerConfigCount()
        {
            return m_PlayerConfigMgr.GetDataCount();
        }

        /// <summary>
        /// Passes the id straight to GetDataById, so what comes back for an unknown id is whatever
        /// that manager returns.
        /// </summary>
        public PlayerConfig GetPlayerConfig(int id)
        {
            return m_PlayerConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// Created once when the type initialises, and shared by every caller of Instance.
        /// </summary>
        private static PlayerConfigProvider s_Instance = new PlayerConfigProvider();
        public static PlayerConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
