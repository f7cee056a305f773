/*
 * Relative path of the equipment config table under ClientData/.
 */
namespace MitaTec
{
    /// <summary>
    /// 客户端数据表路径
    /// </summary>
    public static class ClientDataFiles
    {
        public const string EquipmentConfig = "ClientData/EquipmentConfig.txt";
    }
}
