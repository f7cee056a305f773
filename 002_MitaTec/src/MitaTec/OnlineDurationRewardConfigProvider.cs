/*
 * Owns one keyed store of online-duration reward rows, shared through the static Instance, and
 * fills it from a table file. Load uses the binary table when a valid one exists at the file's
 * absolute path and otherwise parses the text table. Client and server load the same path. Lookups
 * by id or by day both go to the same store.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 在线时长奖励表，Id 为第几天
    /// </summary>
    public sealed class OnlineDurationRewardConfigProvider
    {
        private DataDictionaryMgr2<OnlineDurationRewardConfig> m_OnlineDurationRewardConfigMgr = new DataDictionaryMgr2<OnlineDurationRewardConfig>();

        public void LoadForClient()
        {
            Load("Config/OnlineDurationRewardConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/OnlineDurationRewardConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The manager receives the relative path; only the validity check above uses the
                // absolute one.
                m_OnlineDurationRewardConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_OnlineDurationRewardConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_OnlineDurationRewardConfigMgr.Clear();
        }

        public DataDictionaryMgr2<OnlineDurationRewardConfig> OnlineDurationRewardConfigMgr
        {
            get { return m_OnlineDurationRewardConfigMgr; }
        }

        public int GetOnlineDurationRewardConfigCount()
        {
            return m_OnlineDurationRewardConfigMgr.GetDataCount();
        }

        public OnlineDurationRewardConfig GetOnlineDurationRewardConfig(int id)
        {
            return m_OnlineDurationRewardConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// The day is used directly as the row id, so day 3 looks up row 3. The result is the same
        /// as GetOnlineDurationRewardConfig(day).
        /// </summary>
        public OnlineDurationRewardConfig GetOnlineRewardConfigByDay(int day)
        {
            return m_OnlineDurationRewardConfigMgr.GetDataById(day);
        }

        private static OnlineDurationRewardConfigProvider s_Instance = new OnlineDurationRewardConfigProvider();
        public static OnlineDurationRewardConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
