namespace MitaTec
{
    /// <summary>
    /// Hero choices of the shop; the values are the hero ids (Defines.HeroTypeId).
    /// </summary>
    public static class WarFramework
    {
        public enum ChoiceHeroType
        {
            Warrior = Defines.HeroTypeId.Warrior,
            Rouge = Defines.HeroTypeId.Rogue,
            Tenma = Defines.HeroTypeId.Mage,
            Gunner = Defines.HeroTypeId.Gunner,
        }
    }
}
