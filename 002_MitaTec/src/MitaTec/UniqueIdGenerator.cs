/*
 * Hands out increasing int ids from one shared instance. Interlocked.Increment gives each
 * concurrent NextId call a distinct value.
 */
using System.Threading;

namespace MitaTec
{
    /// <summary>
    /// 表现层对象id（逻辑层直接建的网格对象等）。表现层对象表也按角色id登记（玩家从1、npc从10000起），
    /// 所以这里从c_StartId起发，不与角色id重叠。
    /// </summary>
    public sealed class UniqueIdGenerator
    {
        public static UniqueIdGenerator Instance
        {
            get { return s_Instance; }
        }

        public int NextId()
        {
            return Interlocked.Increment(ref m_LastId);
        }

        private const int c_StartId = 0x40000000;
        /// <summary>
        /// Starts one below c_StartId so that the first NextId returns 0x40000000.
        /// </summary>
        private int m_LastId = c_StartId - 1;
        private static UniqueIdGenerator s_Instance = new UniqueIdGenerator();
    }
}
