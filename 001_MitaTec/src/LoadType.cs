/// <summary>
/// 一般用于背景的加载
/// </summary>
public enum LoadType
{
    /// <summary>
    /// BlackBg is 0, so it is what an unset LoadType gives.
    /// </summary>
    BlackBg = 0,
    MainCityTop,
    PanelSmall,
    PanelBig,
}
