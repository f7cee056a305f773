namespace MitaTec
{
    /// <summary>
    /// The five attribute phases of a talent card; a phase opens as the card levels up. The two
    /// screens name the same phases two ways.
    /// </summary>
    public enum TalentPhase
    {
        PHASE_ACCESSORY1 = 0,
        PHASE_ACCESSORY2,
        PHASE_ACCESSORY3,
        PHASE_ACCESSORY4,
        PHASE_ACCESSORY5,
        PHASE_MAX,
        TalentPhase_1 = PHASE_ACCESSORY1,
        TalentPhase_2 = PHASE_ACCESSORY2,
        TalentPhase_3 = PHASE_ACCESSORY3,
        TalentPhase_4 = PHASE_ACCESSORY4,
        TalentPhase_5 = PHASE_ACCESSORY5,
    }
}
