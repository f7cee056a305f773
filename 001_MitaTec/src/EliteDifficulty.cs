/// <summary>
/// Difficulty of an elite dungeon.
/// </summary>
public enum EliteDifficulty
{
    DungeonDifficulty_Nightmare = 3,
}
