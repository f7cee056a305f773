namespace MitaTec
{
    /// <summary>
    /// What a player is doing: the player AI's states, also the status of a team member.
    /// </summary>
    public enum UserState
    {
        UserState_Idle = 0,
        UserState_Pursuit,
        UserState_Cast_Spell,
        UserState_DoMove,
        UserState_DoPursuit,
        UserState_Following,
    }
}
