public enum UICorpsRefreshType
{
    /// <summary>
    /// Explicit 0 and 1 values; TYPE_Normal is the default.
    /// </summary>
    TYPE_Normal = 0,        // 正常信息更新
    TYPE_Transfer = 1,      // 转让团长
}
