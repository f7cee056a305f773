namespace MitaTec
{
    /// <summary>
    /// The gems inlaid in one equipment position, one per socket (null for an empty socket).
    /// </summary>
    public class GemDataInfo
    {
        public const int c_MaxSlotNum = 3;
        public ItemDataInfo[] Slots = new ItemDataInfo[c_MaxSlotNum];

        public ItemDataInfo GetGem(int slot)
        {
            if (slot >= 0 && slot < c_MaxSlotNum)
            {
                return Slots[slot];
            }
            return null;
        }

        public void InlayGem(int slot, ItemDataInfo gem)
        {
            if (slot >= 0 && slot < c_MaxSlotNum)
            {
                Slots[slot] = gem;
            }
        }
    }
}
