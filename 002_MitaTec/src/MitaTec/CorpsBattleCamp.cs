namespace MitaTec
{
    /// <summary>
    /// Camp of a corps in a corps battle.
    /// </summary>
    public enum CorpsBattleCamp
    {
        INVALID = 0,
        WHITE = 1,
        BLACK = 2,
        RED = 3,
        CorpsCampWhite = WHITE,
        CorpsCampBlack = BLACK,
        CorpsCampRed = RED,
    }
}
