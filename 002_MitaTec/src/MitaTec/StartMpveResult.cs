namespace MitaTec
{
    /// <summary>
    /// Result of a request to start a multi-pve scene.
    /// </summary>
    public enum StartMpveResult
    {
        GroupSync = 0,
        MemberFull,
        PowerNotEnough,
        EntranceTicketNotEnough,
        SceneNotOpenYet,
        PkZoneDoesNotAllow,
        ArenaPkZoneDoesNotAllow,
        NotSupportAutoMatch,
        LowFightScore,
    }
}
