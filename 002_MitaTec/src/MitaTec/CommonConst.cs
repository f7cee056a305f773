namespace MitaTec
{
    /// <summary>
    /// Common constants of the role handlers.
    /// </summary>
    public static class CommonConst
    {
        /// <summary>
        /// Title id of a role that wears no title.
        /// </summary>
        public const int Invalid_TitleId = 0;
        /// <summary>
        /// Item creation time format; the same format as GameConst.CreateTimeFormat.
        /// </summary>
        public const string ITEM_CreateTime_FORMAT = GameConst.CreateTimeFormat;
    }
}
