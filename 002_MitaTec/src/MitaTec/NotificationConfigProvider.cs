/*
 * Keeps one shared DataDictionaryMgr2 of notification rows behind the static Instance and fills it
 * through Load. Load reads the binary table when BinaryTable.IsValid accepts the file's absolute
 * path, and otherwise parses the text table. Rows are then counted or fetched by id through the
 * manager.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 本地推送表
    /// </summary>
    public sealed class NotificationConfigProvider
    {
        private DataDictionaryMgr2<NotificationConfig> m_NotificationConfigMgr = new DataDictionaryMgr2<NotificationConfig>();

        public void LoadForClient()
        {
            // The client and server entry points load the same path.
            Load("Config/NotificationConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/NotificationConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The manager is given the relative path; only the validity check uses the
                // absolute one.
                m_NotificationConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_NotificationConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_NotificationConfigMgr.Clear();
        }

        public DataDictionaryMgr2<NotificationConfig> NotificationConfigMgr
        {
            get { return m_NotificationConfigMgr; }
        }

        public int GetNotificationConfigCount()
        {
            return m_NotificationConfigMgr.GetDataCount();
        }

        public NotificationConfig GetNotificationConfig(int id)
        {
            return m_NotificationConfigMgr.GetDataById(id);
        }

        private static NotificationConfigProvider s_Instance = new NotificationConfigProvider();
        public static NotificationConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
