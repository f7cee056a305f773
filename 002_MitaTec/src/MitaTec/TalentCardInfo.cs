/*
 * State of one talent card: its slot, item, level and experience.
 */
namespace MitaTec
{
    public class TalentCardInfo
    {
        public EquipSlot Slot;
        public ulong ItemGuid = 0;
        public int ItemId = 0;
        public int Level = 0;
        public int Experience = 0;
    }
}
