namespace MitaTec
{
    /// <summary>
    /// States of the boss npc AIs, as the state ids their handlers are set for; the AI starts in
    /// STATE_WAIT, and the command states are the AiStateId ones.
    /// </summary>
    public static class AiStateCode
    {
        public const int STATE_WAIT = (int)AiStateId.Idle;
        public const int STATE_BATTLE = (int)AiStateId.Pursuit;
        public const int STATE_WALK = (int)AiStateId.Move;
        public const int STATE_PATROL = (int)AiStateId.PatrolCommand;
        public const int STATE_MOVETO = (int)AiStateId.MoveCommand;
        public const int STATE_PURSUIT = (int)AiStateId.PursuitCommand;
        public const int STATE_LAUGH = (int)AiStateId.MaxNum + 1;
    }
}
