namespace MitaTec
{
    /// <summary>
    /// A newly got piece of equipment the city tip offers to wear.
    /// </summary>
    public class NewEquipInfo
    {
        public ulong ItemGuid;
        public int ItemId;
        public int RandomProperty;
    }
}
