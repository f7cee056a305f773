/// <summary>
/// Result of taking a multi-player dungeon award.
/// </summary>
public enum MpveAwardResult
{
    OK = 0,
    BagOverflow,
}
