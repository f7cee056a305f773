/// <summary>
/// 囍值类型
/// </summary>
public enum HunType
{
    /// <summary>
    /// Small to Big run 1 to 3; None is the 0 default.
    /// </summary>
    None = 0,
    Small,
    Middle,
    Big,
}
