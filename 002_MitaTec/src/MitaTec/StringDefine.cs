/*
 * Keeps config table paths as constants. The client and server names for the GowTime and
 * GrowthFund tables hold the same path, while HitSound has only a client entry.
 */
namespace MitaTec
{
    /// <summary>
    /// 表路径
    /// </summary>
    public static class StringDefine
    {
        public const string UGE_GameClient_Config_GowTime_Dir = "Config/Gow/GowTimeConfig.txt";
        public const string UGE_GameServer_Config_GowTime_Dir = "Config/Gow/GowTimeConfig.txt";
        public const string UGE_GameClient_Config_GrowthFund_Dir = "Config/GrowthFundConfig.txt";
        public const string UGE_GameServer_Config_GrowthFund_Dir = "Config/GrowthFundConfig.txt";
        public const string UGE_GameClient_Config_HitSound_Dir = "Config/HitSoundConfig.txt";
    }
}
