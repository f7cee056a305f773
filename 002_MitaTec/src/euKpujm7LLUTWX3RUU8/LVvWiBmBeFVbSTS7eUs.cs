/*
 * Keeps one view per player id and one per npc id in two dictionaries on a single shared instance.
 * Joining creates the GameActorManager object first, then adds a view only if the id has none, so
 * a repeated join keeps the existing view. SpZoq13kaO updates every view each time it is called.
 * Players leave through IleozrXNR3, which drops both the view and the actor. No method here
 * removes an npc view.
 */
using System.Collections.Generic;
using MitaTec;
using VZe9cP94ngmZmEEZjpr;
using iZXYua90d0Rm3GdIKYx;

namespace euKpujm7LLUTWX3RUU8
{
    /// <summary>
    /// 表现环：逻辑层加入环的玩家与npc各有一个表现，表现的对象建在GameActorManager里，每帧刷新。
    /// </summary>
    public class LVvWiBmBeFVbSTS7eUs
    {
        public static LVvWiBmBeFVbSTS7eUs wyYZ1Uc0li()
        {
            return s_Instance;
        }

        //每帧刷新环里的表现
        public void SpZoq13kaO()
        {
            // Changing either dictionary during these loops, for example by a join or leave from
            // inside a view's Update, would make the enumeration throw.
            foreach (zSbtpF95G0IwwnYCLov view in m_UserViews.Values) {
                view.Update();
            }
            foreach (UBQpRv9xJutJusfbXWZ view in m_NpcViews.Values) {
                view.Update();
            }
        }
        //玩家加入环
        public void cKaoedkOZK(int id)
        {
            // CreateEntity runs even when the id already has a view. Only the view creation is
            // guarded.
            GameActorManager.Instance.CreateEntity(id);
            if (!m_UserViews.ContainsKey(id)) {
                m_UserViews[id] = new zSbtpF95G0IwwnYCLov(id);
            }
        }
        //npc加入环
        public void q3UZs4rO9l(int id)
        {
            GameActorManager.Instance.CreateController(id);
            if (!m_NpcViews.ContainsKey(id)) {
                m_NpcViews[id] = new UBQpRv9xJutJusfbXWZ(id);
            }
        }
        //玩家离开环
        public void IleozrXNR3(int id)
        {
            // Removing an unknown id just returns false, and RemoveActor is still called.
            m_UserViews.Remove(id);
            GameActorManager.Instance.RemoveActor(id);
        }
        public zSbtpF95G0IwwnYCLov r1SZdSZTCA(int id)
        {
            zSbtpF95G0IwwnYCLov view;
            // TryGetValue leaves view null when the id is absent, so callers get null for unknown
            // ids.
            m_UserViews.TryGetValue(id, out view);
            return view;
        }
        public UBQpRv9xJutJusfbXWZ klfZIhVtLs(int id)
        {
            UBQpRv9xJutJusfbXWZ view;
            m_NpcViews.TryGetValue(id, out view);
            return view;
        }

        private Dictionary<int, zSbtpF95G0IwwnYCLov> m_UserViews = new Dictionary<int, zSbtpF95G0IwwnYCLov>();
        private Dictionary<int, UBQpRv9xJutJusfbXWZ> m_NpcViews = new Dictionary<int, UBQpRv9xJutJusfbXWZ>();
        private static LVvWiBmBeFVbSTS7eUs s_Instance = new LVvWiBmBeFVbSTS7eUs();
    }
}
