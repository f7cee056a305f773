namespace MitaTec
{
    /// <summary>
    /// Result of a corps fight as the lobby sends it.
    /// </summary>
    public enum CorpsFightResult
    {
        Invalid = 0,
        WHITE_WIN,
        BLACK_WIN,
        DRAW,
    }
}
