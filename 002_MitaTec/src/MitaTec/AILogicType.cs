namespace MitaTec
{
    /// <summary>
    /// AI logics of a player character (UserAiStateInfo.AiLogic).
    /// </summary>
    public enum AILogicType
    {
        AI_LOGIC_TYPE_USER_ORDINARY = 0,
        AI_LOGIC_TYPE_CAMERA_CONTROL,
    }
}
