/// <summary>
/// Sub-scene kinds with the fixed codes 0, 1, 8 and 9, which are not sequential.
/// </summary>
public enum SubSceneType
{
    TYPE_COMMON = 0,
    TYPE_ELITE = 1,
    TYPE_PAIR = 8,
    UnKnown = 9,
}
