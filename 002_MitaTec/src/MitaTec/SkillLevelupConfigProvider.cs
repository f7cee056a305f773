/*
 * Keeps the single shared skill level-up table. LoadForClient and LoadForServer read the same
 * file. Load chooses the binary form when BinaryTable.IsValid accepts the absolute path, and the
 * text table otherwise. The count and id lookups go straight to the manager.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 技能升级表
    /// </summary>
    public sealed class SkillLevelupConfigProvider
    {
        /// <summary>
        /// Load fills this and Clear empties it. SkillLevelupConfigMgr hands out this same object,
        /// so outside code reads it in place.
        /// </summary>
        private DataDictionaryMgr2<SkillLevelupConfig> m_SkillLevelupConfigMgr = new DataDictionaryMgr2<SkillLevelupConfig>();

        public void LoadForClient()
        {
            Load("Config/SkillLevelupConfig.txt");
        }

        public void LoadForServer()
        {
            Load("Config/SkillLevelupConfig.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SkillLevelupConfigMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SkillLevelupConfigMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_SkillLevelupConfigMgr.Clear();
        }

        public DataDictionaryMgr2<SkillLevelupConfig> SkillLevelupConfigMgr
        {
            get { return m_SkillLevelupConfigMgr; }
        }

        public int GetSkillLevelupConfigCount()
        {
            return m_SkillLevelupConfigMgr.GetDataCount();
        }

        public SkillLevelupConfig GetSkillLevelupConfig(int id)
        {
            return m_SkillLevelupConfigMgr.GetDataById(id);
        }

        /// <summary>
        /// One instance, made at type initialization and shared by every caller.
        /// </summary>
        private static SkillLevelupConfigProvider s_Instance = new SkillLevelupConfigProvider();
        public static SkillLevelupConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
