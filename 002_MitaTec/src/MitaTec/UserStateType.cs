namespace MitaTec
{
    /// <summary>
    /// AI states of a player character.
    /// </summary>
    public enum UserStateType
    {
        kNone = 0,
        kIdle = 1,
        kMove,
        kAttack,
        kControl,
        kMoveCommand = 11,
        kPatrolCommand = 12,
        kPursuitCommand = 13,
    }
}
