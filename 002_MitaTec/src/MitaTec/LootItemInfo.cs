namespace MitaTec
{
    /// <summary>
    /// A piece of gear of a loot target: item, level and appended property.
    /// </summary>
    public class LootItemInfo
    {
        public int ItemId;
        public int Level;
        public int AppendProperty;
    }
}
