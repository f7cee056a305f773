namespace MitaTec
{
    /// <summary>
    /// 实体配置常量
    /// </summary>
    public static class EntityConfig
    {
        /// <summary>
        /// 英雄(职业) id，即 PlayerConfig 的 id
        /// </summary>
        public enum Hero
        {
            Warrior = 1,
            Assassin = 2,
            Mage = 3,
            Gunner = 4,
        }
    }
}
