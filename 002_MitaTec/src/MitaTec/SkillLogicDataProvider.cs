/*
 * Keeps the single shared skill logic table, which SkillInfo, SkillController and
 * SkillConfigProvider read by id or by its keys. LoadForClient and LoadForServer load the same
 * file. The binary form is used when BinaryTable.IsValid accepts its absolute path, and the text
 * table otherwise.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 技能逻辑表
    /// </summary>
    public sealed class SkillLogicDataProvider
    {
        /// <summary>
        /// SkillConfigProvider.BuildIdIndexMap numbers this manager's keys, so it has to run again
        /// after this table is reloaded or cleared.
        /// </summary>
        private DataDictionaryMgr2<SkillLogicData> m_SkillLogicDataMgr = new DataDictionaryMgr2<SkillLogicData>();

        public void LoadForClient()
        {
            Load("Config/SkillLogicData.txt");
        }

        public void LoadForServer()
        {
            Load("Config/SkillLogicData.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_SkillLogicDataMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_SkillLogicDataMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_SkillLogicDataMgr.Clear();
        }

        public DataDictionaryMgr2<SkillLogicData> SkillLogicDataMgr
        {
            get { return m_SkillLogicDataMgr; }
        }

        public int GetSkillLogicDataCount()
        {
            return m_SkillLogicDataMgr.GetDataCount();
        }

        public SkillLogicData GetSkillLogicData(int id)
        {
            return m_SkillLogicDataMgr.GetDataById(id);
        }

        /// <summary>
        /// Created once at type initialization and shared by all callers.
        /// </summary>
        private static SkillLogicDataProvider s_Instance = new SkillLogicDataProvider();
        public static SkillLogicDataProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
