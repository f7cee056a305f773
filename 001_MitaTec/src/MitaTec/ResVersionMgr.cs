/*
 * Integer tags held in ResVersionData.m_VersionType to tell the two sources apart.
 */
namespace MitaTec
{
    /// <summary>
    /// 资源版本数据的来源：包内(INNER)或资源服务器(SERVER)
    /// </summary>
    public static class ResVersionMgr
    {
        public const int VERSION_TYPE_INNER = 0;
        public const int VERSION_TYPE_SERVER = 1;
    }
}
