namespace MitaTec
{
    /// <summary>
    /// How one character stands to another (CharacterInfo.GetRelation).
    /// </summary>
    public enum CharacterRelation
    {
        RELATION_INVALID = -1,
        RELATION_ENEMY = 0,
        RELATION_FRIEND = 1,
    }
}
