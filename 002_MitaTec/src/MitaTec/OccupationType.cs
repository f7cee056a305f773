namespace MitaTec
{
    /// <summary>
    /// 英雄(职业) id，与 PlayerConfig 的 id 相同（表里按英雄分列时用）
    /// </summary>
    public enum OccupationType
    {
        Warrior = 1,
        Rogue = 2,
        Mage = 3,
        Gunner = 4,
    }
}
