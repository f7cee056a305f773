/*
 * Holds an entity's object id and whether it is an NPC; the constructor sets both and nothing here
 * changes them afterwards.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层实体：Guid是表现层对象表里的对象id。
    /// </summary>
    public class EntityInfo
    {
        public EntityInfo(int guid, bool isNpc)
        {
            m_Guid = guid;
            m_IsNpc = isNpc;
        }
        public int Guid
        {
            get { return m_Guid; }
        }
        public bool IsNpc
        {
            get { return m_IsNpc; }
        }

        private int m_Guid;
        private bool m_IsNpc;
    }
}
