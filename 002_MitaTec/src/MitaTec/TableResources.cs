/*
 * Keeps config table paths as compile-time constants, one for each table name. All are relative
 * paths under Config, and one server config sits under Config/Server.
 */
namespace MitaTec
{
    /// <summary>
    /// 按表名取的表路径（调用处原写作 Resources.Xxx，与 UnityEngine.Resources 同名，改指这里）
    /// </summary>
    public static class TableResources
    {
        public const string LevelLock = "Config/LevelLock.txt";
        public const string LoginLotteryConfig = "Config/LoginLotteryConfig.txt";
        public const string LoginLotteryItemConfig = "Config/LoginLotteryItemConfig.txt";
        public const string LogicServerConfig = "Config/Server/LogicServerConfig.txt";
        public const string LoadingChange = "Config/LoadingChange.txt";
    }
}
