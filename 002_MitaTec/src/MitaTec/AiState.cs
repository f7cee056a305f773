namespace MitaTec
{
    /// <summary>
    /// States of the scripted npc AIs; IDLE is the state an AI starts in, and the commands are the AiStateId command states.
    /// </summary>
    public enum AiState
    {
        IDLE = 1,
        CHASE = 3,
        ATTACK = 2,
        PATROL = 6,
        CMD_MOVE = 11,
        CMD_PATROL = 12,
        CMD_PURSUIT = 13,
    }
}
