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

        // The trial intro names the hard and hell locks by mode: defense (platform), siege
        // (moba) and monster slaughter (attempt).
        StrongholdDefense_1 = PlatformHard,
        StrongholdDefense_2 = PlatformHell,
        StrongholdAttack_1 = MobaHard,
        StrongholdAttack_2 = MobaHell,
        MonsterSlaughter_1 = AttemptHard,
        MonsterSlaughter_2 = AttemptHell,
    }
}
