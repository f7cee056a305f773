/*
 * Holds a logic character id; each Update looks up the npc actor with that id through
 * GameActorManager and refreshes its animation, doing nothing when no such actor exists.
 */
using MitaTec;

namespace iZXYua90d0Rm3GdIKYx
{
    /// <summary>
    /// 环里的npc表现：逻辑角色id和它在表现层对象表里的对象。
    /// </summary>
    public class UBQpRv9xJutJusfbXWZ
    {
        public UBQpRv9xJutJusfbXWZ(int id)
        {
            m_Id = id;
        }
        //表现层对象id
        public int rsO8ZiST2o()
        {
            return m_Id;
        }
        //按逻辑角色刷新表现对象
        internal void Update()
        {
            NpcActor actor = GameActorManager.Instance.GetNpcActor(m_Id);
            if (null != actor) {
                actor.UpdateAnim();
            }
        }

        private int m_Id;
    }
}
