namespace StorySystem
{
    /// <summary>
    /// World events a story can listen to: StoryManager.ActivateStoryByFlag sends the running stories
    /// the message of the flag's name ("Damage", "BattleOverEnd", ...).
    /// </summary>
    public enum StoryListenFlagEnum
    {
        Damage = 0,
        BattleOverEnd,
        BattleTimeOut,
        HeroDamage,
        HeroKillTarget,
        Port,
    }
}
