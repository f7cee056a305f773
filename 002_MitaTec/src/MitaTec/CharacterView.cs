/*
 * Maps a logic character id to its presentation object: the id is kept as given, and Actor looks
 * the GameObject up again on every read instead of caching it.
 */
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 角色表现：逻辑角色id对应的表现层对象。
    /// </summary>
    public class CharacterView
    {
        public CharacterView(int id)
        {
            m_GfxID = id;
        }
        public int GetGfxID()
        {
            return m_GfxID;
        }
        //表现层对象id
        public int GetActor()
        {
            return m_GfxID;
        }
        public GameObject Actor
        {
            get { return LogicForGfxThread.GetGameObject(m_GfxID); }
        }

        private int m_GfxID;
    }
}
