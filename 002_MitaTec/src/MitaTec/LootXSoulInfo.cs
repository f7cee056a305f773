namespace MitaTec
{
    /// <summary>
    /// A soul part of a loot target: item, level, experience and model level.
    /// </summary>
    public class LootXSoulInfo
    {
        public int ItemId;
        public int Level;
        public int Experience;
        public int ModelLevel;
    }
}
