/*
 * Singleton registry that maps logic-layer ids to EntityInfo records and creates each one lazily
 * once GameActorManager confirms the actor exists. User and NPC entries share one dictionary keyed
 * by id, and each entry is flagged as NPC or not.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 表现层实体表：按逻辑角色id找到表现层对象；对象由GameActorManager创建。
    /// </summary>
    public class EntityFactory
    {
        public static EntityFactory Instance
        {
            get { return s_Instance; }
        }

        //npc的实体在它的表现对象上建立
        public void CreateNpcEntity(int id)
        {
            // Unlike the getters, this records the entry without first asking GameActorManager
            // whether the actor exists.
            GameActorManager.Instance.CreateController(id);
            m_Entities[id] = new EntityInfo(id, true);
        }
        public EntityInfo GetEntity(int id)
        {
            // User actors are checked first, so an id known to both kinds resolves to the user
            // entry.
            EntityInfo info = GetUserEntity(id);
            if (null == info) {
                info = GetNpcEntity(id);
            }
            return info;
        }
        public EntityInfo GetUserEntity(int id)
        {
            if (null == GameActorManager.Instance.GetActor(id))
                return null;
            EntityInfo info;
            // An entry stored with the other flag is replaced, so alternating user and NPC lookups
            // on one id rebuild it each time.
            if (!m_Entities.TryGetValue(id, out info) || info.IsNpc) {
                info = new EntityInfo(id, false);
                m_Entities[id] = info;
            }
            return info;
        }
        public EntityInfo GetNpcEntity(int id)
        {
            if (null == GameActorManager.Instance.GetNpcActor(id))
                return null;
            EntityInfo info;
            if (!m_Entities.TryGetValue(id, out info) || !info.IsNpc) {
                info = new EntityInfo(id, true);
                m_Entities[id] = info;
            }
            return info;
        }

        private Dictionary<int, EntityInfo> m_Entities = new Dictionary<int, EntityInfo>();
        private static EntityFactory s_Instance = new EntityFactory();
    }
}
