namespace StorySystem
{
    /// <summary>
    /// World events a story can listen to: StoryManager.ActivateStoryByFlag sends the running stories
    /// the message of the flag's name ("Damage", "BattleOverEnd", ...). The values are bits, so a
    /// character's story flags (CharacterInfo.SetStoryFlag/IsHaveStoryFlag) can hold several.
    /// </summary>
    public enum StoryListenFlagEnum
    {
        Damage = 1,
        BattleOverEnd = 2,
        BattleTimeOut = 4,
        HeroDamage = 8,
        HeroKillTarget = 16,
        Port = 32,
    }
}
