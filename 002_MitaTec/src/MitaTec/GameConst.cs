namespace MitaTec
{
    /// <summary>
    /// Constants of the game model.
    /// </summary>
    public static class GameConst
    {
        /// <summary>
        /// Format of an item's creation time as the lobby sends it (ItemDataInfo.CreateTime).
        /// </summary>
        public const string CreateTimeFormat = "yyyy-MM-dd HH:mm:ss";
    }
}
