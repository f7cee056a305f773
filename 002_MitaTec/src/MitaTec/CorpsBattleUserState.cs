namespace MitaTec
{
    /// <summary>
    /// State of a user in a corps battle.
    /// </summary>
    public enum CorpsBattleUserState
    {
        WAITING = 0,
        MATCHING,
        MATCHED,
    }
}
