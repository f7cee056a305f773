/*
 * Both pieces keep their trailing slash, so plain concatenation gives ServerData/GameData/ ahead
 * of the file name.
 */
namespace MitaTec
{
    /// <summary>
    /// 服务器共享表目录：GAMEDATA_PATH + GAME_DATA_TABLE_FOLDER + 文件名
    /// </summary>
    public static class ServerDefine
    {
        public const string GAMEDATA_PATH = "ServerData/";
        public const string GAME_DATA_TABLE_FOLDER = "GameData/";
    }
}
