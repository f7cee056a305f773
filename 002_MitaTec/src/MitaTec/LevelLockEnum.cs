namespace MitaTec
{
    /// <summary>
    /// Values do not follow difficulty order: AttemptNormal is 14, but AttemptHard is 41 and
    /// AttemptHell 42.
    /// </summary>
    public enum LevelLockEnum
    {  
        AttemptNormal = 14,
        AttemptHard =41,
        AttemptHell = 42,

        PlatformNormal = 22,
        PlatformHard = 23,
        PlatformHell = 24,

        MobaNormal = 25,
        MobaHard = 26,
        MobaHell = 27,
        
        Auction = 34,
    }
}
