
/// <summary>
/// Match mode stored in a byte, with PVP as 0 and Trial as 1.
/// </summary>
public enum MatchingType :byte
{
    PVP,
    Trial,
}
