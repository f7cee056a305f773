namespace MitaTec
{
    /// <summary>
    /// Scene difficulty, as the lobby sends it.
    /// </summary>
    public enum SceneDifficulty
    {
        Easy = 0,
        Normal = 1,
        Hard = 2,
        Much = 3,
        Hell = 4,
        Add = 5,
    }
}
