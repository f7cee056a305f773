namespace MitaTec
{
    /// <summary>
    /// What a melee npc AI is doing (its CurAiAction).
    /// </summary>
    public enum AiAction
    {
        STAND = 0,
        WALK,
        SKILL,
        TAUNT,
        CHASE_STAND,
        CHASE_WALK,
    }
}
