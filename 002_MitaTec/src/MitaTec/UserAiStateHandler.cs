namespace MitaTec
{
    /// <summary>
    /// Handles one AI state of a player character for one tick.
    /// </summary>
    public delegate void UserAiStateHandler(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime);
}
