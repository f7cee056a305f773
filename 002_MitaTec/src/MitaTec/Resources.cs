namespace MitaTec
{
    /// <summary>
    /// 按表名取的表路径（与 UnityEngine.Resources 同名：命名空间 MitaTec 里要用引擎的须写全名）
    /// </summary>
    public static class Resources
    {
        public const string LevelLock = "Config/LevelLock.txt";
        public const string LoginLotteryConfig = "Config/LoginLotteryConfig.txt";
        public const string LoginLotteryItemConfig = "Config/LoginLotteryItemConfig.txt";
        public const string LogicServerConfig = "Config/Server/LogicServerConfig.txt";
        public const string LoadingChange = "Config/LoadingChange.txt";
    }
}
