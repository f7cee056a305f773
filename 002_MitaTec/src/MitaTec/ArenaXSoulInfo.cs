namespace MitaTec
{
    /// <summary>
    /// A soul part of an arena target: item, level, experience and model level.
    /// </summary>
    public class ArenaXSoulInfo
    {
        public int ItemId;
        public int Level;
        public int Experience;
        public int ModelLevel;
    }
}
