/*
 * Caches one NpcView and one UserView per character id. A view is created lazily, and only when
 * GameActorManager reports an actor for that id. A lookup for an id without an actor returns null
 * and caches nothing. Effect views are only looked up here. DestroyNpcView drops both the npc's
 * view and its effect view and removes the npc actor.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 表现表：按逻辑角色id取角色在表现层的对象。
    /// </summary>
    public class ViewManager
    {
        public static ViewManager Instance
        {
            get { return s_Instance; }
        }

        public NpcView GetNpcViewByID(int id)
        {
            NpcView view;
            // A cached view is returned even if its actor has since gone. Only uncached ids
            // consult GameActorManager.
            if (!m_NpcViews.TryGetValue(id, out view) && null != GameActorManager.Instance.GetNpcActor(id)) {
                view = new NpcView(id);
                m_NpcViews[id] = view;
            }
            return view;
        }
        public UserView GetUserViewByID(int id)
        {
            UserView view;
            if (!m_UserViews.TryGetValue(id, out view) && null != GameActorManager.Instance.GetActor(id)) {
                view = new UserView(id);
                m_UserViews[id] = view;
            }
            return view;
        }
        public EffectView GetEffectViewByLinkedId(int id)
        {
            EffectView view;
            m_EffectViews.TryGetValue(id, out view);
            return view;
        }
        public void DestroyNpcView(int id)
        {
            m_NpcViews.Remove(id);
            m_EffectViews.Remove(id);
            GameActorManager.Instance.RemoveNpcActor(id);
        }

        private Dictionary<int, NpcView> m_NpcViews = new Dictionary<int, NpcView>();
        private Dictionary<int, UserView> m_UserViews = new Dictionary<int, UserView>();
        private Dictionary<int, EffectView> m_EffectViews = new Dictionary<int, EffectView>();
        private static ViewManager s_Instance = new ViewManager();
    }
}
