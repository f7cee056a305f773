/*
 * Both prefixes end in a slash, so ShareTable/GameData/ can be followed directly by a file name.
 */
namespace MitaTec
{
    /// <summary>
    /// 客户端共享表目录：SHARE_TABLE_PATH + GAME_DATA_TABLE_FOLDER + 文件名
    /// </summary>
    public static class ClientDefine
    {
        public const string SHARE_TABLE_PATH = "ShareTable/";
        public const string GAME_DATA_TABLE_FOLDER = "GameData/";
    }
}
