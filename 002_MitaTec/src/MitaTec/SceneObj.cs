/*
 * Pairs a graphics-side object id with a small state record. GetCharacterInfo hands out the same
 * ObjCharacterInfo each time, so callers change its death flag and state flags in place.
 */
namespace MitaTec
{
    /// <summary>
    /// 场景对象：表现层对象id和它保存的一份角色状态（是否死亡、表现状态标记）。
    /// </summary>
    public class SceneObj
    {
        public class ObjCharacterInfo
        {
            public bool IsDead;
            public int GfxStateFlag;
        }

        public SceneObj(int actorId)
        {
            m_ActorId = actorId;
        }
        public int GetActorId()
        {
            return m_ActorId;
        }
        public ObjCharacterInfo GetCharacterInfo()
        {
            return m_CharacterInfo;
        }

        private int m_ActorId;
        private ObjCharacterInfo m_CharacterInfo = new ObjCharacterInfo();
    }
}
