/*
 * Relative paths of three config tables, all under Config/ with a .txt name.
 */
namespace MitaTec
{
    /// <summary>
    /// 客户端配置表路径
    /// </summary>
    public static class ClientConfigDefine
    {
        public const string ItemRefiningFile = "Config/ItemRefiningConfig.txt";
        public const string LegacyComplexAttrFile = "Config/LegacyComplexAttrConfig.txt";
        public const string LegacyLevelupFile = "Config/LegacyLevelupConfig.txt";
    }
}
