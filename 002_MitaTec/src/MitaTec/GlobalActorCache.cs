/*
 * Holds per-id actor scales and a list of entity ids seen, for the engine side.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 表现层角色缓存：角色的显示尺寸与出现过的实体。
    /// </summary>
    public class GlobalActorCache
    {
        /// <summary>
        /// An id with no stored scale returns ActorScale's default value rather than failing.
        /// </summary>
        public ActorScale GetActorScale(int id)
        {
            ActorScale scale;
            m_ActorScales.TryGetValue(id, out scale);
            return scale;
        }
        public void AddToAllEntityList(int id)
        {
            // The linear Contains check keeps ids unique and in first-added order.
            if (!m_AllEntityList.Contains(id)) {
                m_AllEntityList.Add(id);
            }
        }

        private Dictionary<int, ActorScale> m_ActorScales = new Dictionary<int, ActorScale>();
        private List<int> m_AllEntityList = new List<int>();
    }
}
