namespace MitaTec
{
    /// <summary>
    /// A character's state shared with the engine side: its game object, table id, hit points and
    /// energy, as the head-up bars read them.
    /// </summary>
    public class SharedGameObjectInfo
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
