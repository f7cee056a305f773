namespace MitaTec
{
    /// <summary>
    /// Sub type of a pvap scene (RoleInfo.PvapSubType).
    /// </summary>
    public enum PvapScene_SubType
    {
        kNone = 0,
        kArena,
        kTalentDungeon,
        RK_NEW_1V1,
    }
}
