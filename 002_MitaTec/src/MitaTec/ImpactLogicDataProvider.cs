/*
 * Process-wide holder of the impact logic table, reached through Instance. Load prefers a binary
 * table when one is valid at the absolute path and otherwise parses the text table. Lookups by id
 * then go to the underlying manager.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 效果(impact)逻辑表
    /// </summary>
    public sealed class ImpactLogicDataProvider
    {
        private DataDictionaryMgr2<ImpactLogicData> m_ImpactLogicDataMgr = new DataDictionaryMgr2<ImpactLogicData>();

        /// <summary>
        /// Client and server read the same file.
        /// </summary>
        public void LoadForClient()
        {
            Load("Config/ImpactLogicData.txt");
        }

        public void LoadForServer()
        {
            Load("Config/ImpactLogicData.txt");
        }

        public void Load(string file)
        {
            // 优先加载二进制文件
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                // The manager receives the relative path; only the validity check above resolves
                // it through HomePath.
                m_ImpactLogicDataMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_ImpactLogicDataMgr.CollectDataFromDBC(file);
            }
        }

        public void Save(string file)
        {
        }

        public void Clear()
        {
            m_ImpactLogicDataMgr.Clear();
        }

        public DataDictionaryMgr2<ImpactLogicData> ImpactLogicDataMgr
        {
            get { return m_ImpactLogicDataMgr; }
        }

        public int GetImpactLogicDataCount()
        {
            return m_ImpactLogicDataMgr.GetDataCount();
        }

        public ImpactLogicData GetImpactLogicData(int id)
        {
            // ImpactInfo fills ConfigData from this call, and ImpactSystem sends nothing when
            // ConfigData is null.
            return m_ImpactLogicDataMgr.GetDataById(id);
        }

        /// <summary>
        /// Built by the static initializer; nothing in this class fills it before Load is called.
        /// </summary>
        private static ImpactLogicDataProvider s_Instance = new ImpactLogicDataProvider();
        public static ImpactLogicDataProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
