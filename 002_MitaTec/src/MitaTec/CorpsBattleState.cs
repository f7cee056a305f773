namespace MitaTec
{
    /// <summary>
    /// State of a corps battle.
    /// </summary>
    public enum CorpsBattleState
    {
        WAITING = 0,
        PREPARE,
        FIGHTING,
        OVER,
        Prepare = PREPARE,
        Fighting = FIGHTING,
        Over = OVER,
    }
}
