/*
 * Keeps the GOW table paths: the prize and rank files are shared by client and server, while the
 * formula and robot nickname files sit only under the server folder.
 */
namespace MitaTec
{
    /// <summary>
    /// 战神赛表路径
    /// </summary>
    public static class FilePathDef
    {
        public const string GOW_PRIZE_FOR_CLIENT = "Config/Gow/GowPrizeConfig.txt";
        public const string GOW_PRIZE_FOR_SERVER = "Config/Gow/GowPrizeConfig.txt";
        public const string GOW_RANK_FOR_CLIENT = "Config/Gow/GowRankConfig.txt";
        public const string GOW_RANK_FOR_SERVER = "Config/Gow/GowRankConfig.txt";
        public const string GOW_FORMULA_FOR_SERVER = "Config/Server/Gow/GowFormulaConfig.txt";
        public const string GOW_ROBOT_NICK_SERVER = "Config/Server/Gow/GowRobotNickConfig.txt";
    }
}
