namespace MitaTec
{
    /// <summary>
    /// Result of a loot request.
    /// </summary>
    public enum LootResult
    {
        kResultSucceed = 0,
        kResultInLooting,
        kResultMyTeamIsBusying,
        kErrDefData,
    }
}
