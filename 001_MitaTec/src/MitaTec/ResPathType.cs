namespace MitaTec
{
    /// <summary>
    /// 资源文件所在的位置（ResLoadHelper.GetFilePath / GetWWWUrl）
    /// </summary>
    public enum ResPathType
    {
        Buildin = 0,    // 包内 StreamingAssets/ResFile/
        Cache,          // persistentDataPath/ResFile/
        Remote,         // 资源服务器
        CacheAsync,     // file:/// 形式的 Cache
        DownFile,       // 下载中的临时文件
        Inner,          // 包内，WWW 可读的 URL
    }
}
