namespace MitaTec
{
    /// <summary>
    /// 英雄(职业) id，与 PlayerConfig 的 id 相同（表里按英雄分列时用）
    /// </summary>
    public enum HeroCategory
    {
        CATEGORY_WARRIOR = 1,
        CATEGORY_ROGUE = 2,
        CATEGORY_MAGE = 3,
        CATEGORY_KIMO = 4,
    }
}
