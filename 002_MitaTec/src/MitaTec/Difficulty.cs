namespace MitaTec
{
    /// <summary>
    /// Difficulty of a secret area trial.
    /// </summary>
    public enum Difficulty
    {
        None = 0,
        Easy,
        Normal,
        Hard,
    }
}
