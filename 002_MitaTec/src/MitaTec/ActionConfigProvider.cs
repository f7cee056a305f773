/*
 * Keeps the single shared table of action configs, reached through Instance, filled by Load and
 * looked up by id. The client and the server load the same file.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 动作表
    /// </summary>
    public sealed class ActionConfigProvider
    {
        private DataDictionaryMgr2<ActionConfig> m_ActionConfigMgr = new DataDictionaryMgr2<ActionConfig>();

        public void LoadForClient()
        {
            Load("Config/ActionConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/ActionConfig.txt");
        }

        /// <summary>
        /// Only when a valid binary table exists at the absolute path is the binary reader used;
        /// otherwise the text table is parsed. Both readers receive the relative name.
        /// </summary>
        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_ActionConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ActionConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            // Empties the table; a later Load fills it again.
            m_ActionConfigMgr.Clear();
        }

        public DataDictionaryMgr2<ActionConfig> ActionConfigMgr
        {
            get { return m_ActionConfigMgr; }
        }

        public int GetActionConfigCount()
        {
            return m_ActionConfigMgr.GetDataCount();
        }

        public ActionConfig GetActionConfig(int id)
        {
            return m_ActionConfigMgr.GetDataById(id);
        }

        private static ActionConfigProvider s_Instance = new ActionConfigProvider();
        public static ActionConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
