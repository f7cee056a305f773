using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 表现层npc角色，npc与玩家分表登记。
    /// </summary>
    public class NpcActor : GameActor
    {
        public NpcActor(int id, GameObject obj) : base(id, obj)
        {
        }
    }
}
