/*
 * Turns the key sets of the skill and impact logic tables into sorted lists, where a position
 * serves as the index and the entry there as the id. BuildIdIndexMap must run after both tables
 * are loaded, and again after they change. Until then the lists are empty and every lookup gives
 * 0.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 技能与效果的 id 与网络消息里的序号(index)的对照。BuildIdIndexMap 在技能逻辑表和效果逻辑表加载之后调用：
    /// 两张表各自的 id 从小到大编号，序号从 0 开始。
    /// </summary>
    public sealed class SkillConfigProvider
    {
        private List<int> m_SkillIds = new List<int>();
        private List<int> m_ImpactIds = new List<int>();

        public void BuildIdIndexMap()
        {
            BuildMap(SkillLogicDataProvider.Instance.SkillLogicDataMgr.GetData().Keys, m_SkillIds);
            BuildMap(ImpactLogicDataProvider.Instance.ImpactLogicDataMgr.GetData().Keys, m_ImpactIds);
        }

        /// <summary>
        /// 序号对应的技能 id，没有时为 0
        /// </summary>
        public int SkillIndex2Id(int index)
        {
            return Index2Id(m_SkillIds, index);
        }

        /// <summary>
        /// 序号对应的效果 id，没有时为 0
        /// </summary>
        public int ImpactIndex2Id(int index)
        {
            return Index2Id(m_ImpactIds, index);
        }

        private static void BuildMap(IEnumerable<int> ids, List<int> index2Id)
        {
            index2Id.Clear();
            index2Id.AddRange(ids);
            // Sorting makes the numbering follow the ids rather than the key order: keys 30, 10,
            // 20 give index 0 for 10, 1 for 20 and 2 for 30.
            index2Id.Sort();
        }

        private static int Index2Id(List<int> index2Id, int index)
        {
            // Negative or too-large indices, such as 3 when there are three ids, return 0 instead
            // of throwing.
            if (index >= 0 && index < index2Id.Count)
            {
                return index2Id[index];
            }
            return 0;
        }

        private static SkillConfigProvider s_Instance = new SkillConfigProvider();
        public static SkillConfigProvider Instance
        {
            get { return s_Instance; }
        }
    }
}
