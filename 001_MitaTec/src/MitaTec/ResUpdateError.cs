/*
 * Error kinds kept in ResUpdateControler.s_UpdateError; None is zero and means no error, and
 * StartUpdate checks against None after downloading.
 */
namespace MitaTec
{
    /// <summary>
    /// 资源更新出错的种类（ResUpdateControler.s_UpdateError）
    /// </summary>
    public enum ResUpdateError
    {
        None = 0,
        ClientVersion_Load_Error,
        ServerVersion_Load_Error,
        ResVersion_Load_Error,
        ResDownloader_Asset_Error,
        ResDownloader_MD5_Error,
        ResSheet_Extract_Error,
        LoadInnerResVersion_Load_Error,
        ClientResVersion_Save_Error,
    }
}
