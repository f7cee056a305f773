/*
 * A plain record with no logic. Values stay as last written, and nothing here keeps Blood within
 * MaxBlood or Energy within MaxEnergy.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层为每个角色对象保留的共享信息：界面按角色id读取血量、能量等，不必经过逻辑层。
    /// </summary>
    public sealed class SharedGameObjectInfo
    {
        public int m_ActorId;
        public int LinkId;
        public bool IsNpc;
        public float Blood;
        public float MaxBlood;
        public float Energy;
        public float MaxEnergy;
    }
}
