/*
 * View-side npc actor built on GameActor that adds a replaceable list of idle animation names.
 */
using System.Collections.Generic;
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
        //待机时播放的动作，单位表给出时替换默认的
        public List<string> IdleAnimations
        {
            get { return m_IdleAnims; }
        }
        public void OverrideIdleAnimations(List<string> anims)
        {
            // Keeps the caller's list itself, not a copy; the field stays null until this is
            // called.
            m_IdleAnims = anims;
        }

        private List<string> m_IdleAnims;
    }
}
