/// <summary>
/// 宝石镶嵌位置
/// </summary>
public enum GemsOperationPos : int
{
    T_One=0,
    T_Two,
    T_Three,
    T_Four,
    T_Five,
    /// <summary>
    /// T_Max equals 5, the number of positions; keep it last.
    /// </summary>
    T_Max,
}
