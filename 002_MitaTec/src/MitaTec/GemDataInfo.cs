namespace MitaTec
{
    /// <summary>
    /// The gems inlaid in one equipment position, one per socket (null for an empty socket).
    /// </summary>
    public class GemDataInfo
    {
        public const int c_MaxSlotNum = 3;
        public ItemDataInfo[] Slots = new ItemDataInfo[c_MaxSlotNum];
    }
}
