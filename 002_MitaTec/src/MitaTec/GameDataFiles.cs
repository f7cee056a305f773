/*
 * Holds the path of the server equipment table.
 */
namespace MitaTec
{
    /// <summary>
    /// 服务器数据表路径
    /// </summary>
    public static class GameDataFiles
    {
        public const string EquipmentConfig = "ServerData/EquipmentConfig.txt";
    }
}
