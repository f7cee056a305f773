namespace MitaTec
{
    /// <summary>
    /// Result of a corps battle.
    /// </summary>
    public enum CorpsBattleResult
    {
        INVALID = 0,
        WHITE_WIN,
        BLACK_WIN,
        DRAW,
        RedWin = WHITE_WIN,
        BalckWin = BLACK_WIN,
        Draw = DRAW,
    }
}
