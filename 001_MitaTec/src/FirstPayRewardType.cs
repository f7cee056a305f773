/// <summary>
/// How a first-top-up reward is given.
/// </summary>
public enum FirstPayRewardType
{
    ONCE,
}
