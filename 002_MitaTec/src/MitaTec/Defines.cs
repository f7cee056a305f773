namespace MitaTec
{
    /// <summary>
    /// Ids the tables and the role share.
    /// </summary>
    public static class Defines
    {
        /// <summary>
        /// Hero ids (RoleInfo.HeroId).
        /// </summary>
        public enum HeroTypeId
        {
            Warrior = 1,
            Rogue = 2,
            Mage = 3,
            Gunner = 4,
        }
    }
}
