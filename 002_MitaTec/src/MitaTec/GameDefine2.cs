/*
 * Keeps the loot npc and lottery pool table paths that client and server share, plus a lottery
 * activity time table path under the server folder only.
 */
namespace MitaTec
{
    /// <summary>
    /// 掠夺与抽奖表路径
    /// </summary>
    public static class GameDefine2
    {
        public const string losLootNpcConfigIniPath = "Config/LootNpcConfig.txt";
        public const string serverLootNpcConfigIniPath = "Config/LootNpcConfig.txt";
        public const string losLotteryPoolConfigPath = "Config/LotteryPoolConfig.txt";
        public const string serverLotteryPoolConfigPath = "Config/LotteryPoolConfig.txt";
        public const string serverLotteryActivityTimeConfigPath = "Config/Server/LotteryActivityTimeConfig.txt";
    }
}
