namespace Protocol.Code
{
    /// <summary>
    /// 英雄(职业) id，与 PlayerConfig 的 id 相同
    /// </summary>
    public enum EHeroType
    {
        Warrior = 1,
        Rogue = 2,
        Mage = 3,
        Gunner = 4,
    }
}
