namespace MitaTec
{
    /// <summary>
    /// A skill as the room server sends it: id and level.
    /// </summary>
    public class SkillTransmitArg
    {
        public int SkillId;
        public int SkillLevel;
    }
}
