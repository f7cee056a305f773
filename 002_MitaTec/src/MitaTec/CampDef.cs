namespace MitaTec
{
    /// <summary>
    /// Camps; characters of the same camp are friends.
    /// </summary>
    public enum CampDef
    {
        CAMP_INVALID = 0,
        CAMP_PLAYER = 1,
        CAMP_MONSTER = 2,
        CAMP_NEUTRAL = 3,
    }
}
