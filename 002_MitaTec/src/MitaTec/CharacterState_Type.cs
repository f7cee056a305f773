namespace MitaTec
{
    /// <summary>
    /// State bits of a character (CharacterInfo.StateFlag).
    /// </summary>
    public enum CharacterState_Type
    {
        CST_Hidden = 1 << 0,
        CST_Invincible = 1 << 1,
        CST_Silence = 1 << 2,
        CST_Sleep = 1 << 3,
        CST_DisableMove = 1 << 4,
        CST_BODY = 1 << 5,
    }
}
