using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// The npcs of the scene, by id; npc ids start at 10000, clear of the users' ids.
    /// </summary>
    public class NpcManager
    {
        public NpcManager(int poolSize)
        {
            m_PoolSize = poolSize;
        }

        public LinkedListDictionary<int, NpcInfo> Npcs
        {
            get { return m_Npcs; }
        }

        public DamageDelegation OnDamage;

        /// <summary>
        /// An npc placed from a scene unit under the next free id.
        /// </summary>
        public NpcInfo AddNpc(Data_Unit unit)
        {
            int id = m_NextId;
            while (m_Npcs.Contains(id))
            {
                ++id;
            }
            return AddNpc(id, unit);
        }

        /// <summary>
        /// An npc with this id placed from a scene unit and its npc table row (NpcInfo.InitFromUnit);
        /// an id already in use gives null.
        /// </summary>
        public NpcInfo AddNpc(int id, Data_Unit unit)
        {
            if (null == unit || m_Npcs.Contains(id))
            {
                return null;
            }
            NpcInfo npc = new NpcInfo(id);
            npc.InitFromUnit(unit, NpcConfigProvider.Instance.GetNpcConfig(unit.m_LinkId));
            npc.SceneContext = m_SceneContext;
            m_Npcs.AddLast(id, npc);
            // The world adds only its users to the space; npcs stand in it from here on (the
            // world looks for teammate npcs there).
            if (null != npc.SpatialSystem)
            {
                npc.SpatialSystem.AddObj(npc.SpaceObject);
            }
            if (id >= m_NextId)
            {
                m_NextId = id + 1;
            }
            return npc;
        }

        public NpcInfo GetNpcInfo(int id)
        {
            NpcInfo npc = null;
            m_Npcs.TryGetValue(id, out npc);
            return npc;
        }

        /// <summary>
        /// The npc placed from this scene unit, or null.
        /// </summary>
        public NpcInfo GetNpcInfoByUnitId(int unitId)
        {
            for (LinkedListNode<NpcInfo> node = m_Npcs.FirstValue; node != null; node = node.Next)
            {
                if (node.Value != null && node.Value.GetUnitId() == unitId)
                {
                    return node.Value;
                }
            }
            return null;
        }

        public void RemoveNpc(int id)
        {
            NpcInfo npc = GetNpcInfo(id);
            if (null != npc && null != npc.SpatialSystem)
            {
                npc.SpatialSystem.RemoveObj(npc.SpaceObject);
            }
            m_Npcs.Remove(id);
        }

        public bool HasCombatNpc()
        {
            for (LinkedListNode<NpcInfo> node = m_Npcs.FirstValue; node != null; node = node.Next)
            {
                if (node.Value != null && node.Value.IsCombatNpc())
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasCombatNpcAlive()
        {
            for (LinkedListNode<NpcInfo> node = m_Npcs.FirstValue; node != null; node = node.Next)
            {
                if (node.Value != null && node.Value.IsCombatNpc() && !node.Value.IsDead())
                {
                    return true;
                }
            }
            return false;
        }

        public void SetSceneContext(SceneContextInfo context)
        {
            m_SceneContext = context;
        }

        public void FireDamageEvent(int receiver, int sender, bool isShootDamage, bool isCritical, int hpDamage, int npDamage)
        {
            if (OnDamage != null)
            {
                OnDamage(receiver, sender, isShootDamage, isCritical, hpDamage, npDamage);
            }
        }

        public void Reset()
        {
            m_Npcs.Clear();
            m_NextId = c_StartId;
        }

        private const int c_StartId = 10000;
        private int m_PoolSize;
        private int m_NextId = c_StartId;
        private SceneContextInfo m_SceneContext;
        private LinkedListDictionary<int, NpcInfo> m_Npcs = new LinkedListDictionary<int, NpcInfo>();
    }
}
