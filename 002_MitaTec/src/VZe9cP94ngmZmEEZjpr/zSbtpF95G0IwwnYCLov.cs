/*
 * Wraps one actor id and looks its GameActor up in GameActorManager on every call instead of
 * holding the actor, so it never keeps an actor reference of its own.
 */
using MitaTec;

namespace VZe9cP94ngmZmEEZjpr
{
    /// <summary>
    /// 环里的玩家表现：逻辑角色id和它在表现层对象表里的对象。
    /// </summary>
    public class zSbtpF95G0IwwnYCLov
    {
        public zSbtpF95G0IwwnYCLov(int id)
        {
            m_Id = id;
        }
        //表现层对象id
        public int rsO8ZiST2o()
        {
            return m_Id;
        }
        //表现层的角色
        public GameActor wbD87p9c2N()
        {
            return GameActorManager.Instance.GetActor(m_Id);
        }
        //按逻辑角色刷新表现对象
        internal void Update()
        {
            GameActor actor = GameActorManager.Instance.GetActor(m_Id);
            // The actor may be absent from the manager. In that case the animation update is
            // skipped.
            if (null != actor) {
                actor.UpdateAnim();
            }
        }
        //外观改变：表现对象按角色当前的穿戴重新填充模型
        internal void GAGVSFoNVp()
        {
            GfxForLogicThread.SendMessage(m_Id, "ForceRefillUserModel", null);
        }
        //换上装备：同样重新填充模型
        internal void JkNVfZPy3P(ItemDataInfo equip)
        {
            // The equip argument is not read. Any equipment change triggers the same full model
            // refill.
            GAGVSFoNVp();
        }

        private int m_Id;
    }
}
