/*
 * Names the relative folder prefix for config data.
 */
namespace MitaTec
{
    /// <summary>
    /// 数据目录
    /// </summary>
    public static class DataPath
    {
        public const string DATA_PATH = "Config/";
    }
}
