/*
 * Gives client and server one path each for the platform defense award table, and both name the
 * same file.
 */
namespace MitaTec
{
    /// <summary>
    /// 守护平台奖励表路径
    /// </summary>
    public static class FileDefine
    {
        public const string MASTER_DEFENSE_AWARD_FILE_CLIENT = "Config/PlatformDefenseAwardConfig.txt";
        public const string MASTER_DEFENSE_AWARD_FILE_SERVER = "Config/PlatformDefenseAwardConfig.txt";
    }
}
