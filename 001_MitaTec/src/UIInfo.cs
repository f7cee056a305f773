/// <summary>
/// Names of windows opened from more than one screen.
/// </summary>
public static class UIInfo
{
    public const string Corps = "Corps";
}
