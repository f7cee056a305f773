namespace MitaTec
{
    /// <summary>
    /// Result codes of the title operations sent by the lobby.
    /// </summary>
    public enum ErrorCodeCS
    {
        Succeed_ActiveTitle = 0,
        Succeed_DeactiveTitle,
    }
}
