using DashFireSpatial;
using ScriptRuntime;

namespace MitaTec
{
    /// <summary>
    /// A character as a space object (CharacterInfo.SpaceObject): its id, kind and where it stands
    /// now. No caller shows a character size, so a character is a point (radius 0).
    /// </summary>
    public sealed class CharacterSpaceObject : ISpaceObject
    {
        public CharacterSpaceObject(CharacterInfo info)
        {
            m_Info = info;
        }

        public int GetID()
        {
            return m_Info.GetId();
        }

        public SpatialObjType GetObjType()
        {
            return m_Info is NpcInfo ? SpatialObjType.kNPC : SpatialObjType.kUser;
        }

        public Vector3 GetPosition()
        {
            return m_Info.GetMovementStateInfo().GetPosition3D();
        }

        public float GetRadius()
        {
            return 0;
        }

        public object RealObject
        {
            get { return m_Info; }
        }

        private CharacterInfo m_Info;
    }
}
