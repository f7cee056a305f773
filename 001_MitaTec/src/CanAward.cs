
/// <summary>
/// Three award availability values, where Has is 0 and so the default.
/// </summary>
public enum CanAward
{
    Has = 0,
    unHas,
    canHas
}
