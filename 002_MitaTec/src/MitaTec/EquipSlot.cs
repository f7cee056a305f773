namespace MitaTec
{
    /// <summary>
    /// Talent card slots 0..3 (TalentManager); the screens cast slot indices to it.
    /// </summary>
    public enum EquipSlot
    {
        PART_INVALID = -1,
        SLOT_WEAPON = 0,
        PART_ACCORY1 = 1,
        PART_ACCORY2 = 2,
        PART_ACCORY3 = 3,
        SLOT_MAX = 4,
        Slot_None = PART_INVALID,
        Invalid = PART_INVALID,
    }
}
