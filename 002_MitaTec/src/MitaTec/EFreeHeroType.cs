namespace MitaTec
{
    /// <summary>
    /// 英雄(职业) id，与 PlayerConfig 的 id 相同（表里按英雄分列时用）
    /// </summary>
    public enum EFreeHeroType
    {
        HERO_WARRIOR = 1,
        HERO_ROUGE = 2,
        HERO_MAGE = 3,
        HERO_GUNNER = 4,
    }
}
