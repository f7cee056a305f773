namespace MitaTec
{
    /// <summary>
    /// Result of a team (group) operation sent by the lobby.
    /// </summary>
    public enum TeamOperateResult
    {
        OR_Succeed = 0,
        OR_LevelError,
        OR_TimeError,
    }
}
