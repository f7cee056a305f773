/*
 * Two kinds of resource config file; ResVersion is explicitly zero.
 */
namespace MitaTec
{
    /// <summary>
    /// 资源配置文件的种类（ResLoadHelper.IsResConfigCached）
    /// </summary>
    public enum ResFileType
    {
        ResVersion = 0,
        ResInner,
    }
}
